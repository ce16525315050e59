/*
 * Penalty match phases in declared order: preparing, taking, in progress, celebrating the result.
 */
using UnityEngine;

internal enum MatchState
{
	preparingToTake,
	takingPenalty,
	penaltyInProgress,
	celebratingPenaltyResult
}
