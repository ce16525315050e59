/*
 * Requests count items from startIndex, delivering them through callback, with a separate done
 * action.
 */
using System;

public delegate void PopulateMoreDelegate(int count, int startIndex, PopulatedMoreCallback callback, Action done);
