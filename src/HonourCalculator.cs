/*
 * Declares HonourCalculator with no members.
 */
using System;
using Random = UnityEngine.Random;
using Debug = UnityEngine.Debug;

public class HonourCalculator {
}
