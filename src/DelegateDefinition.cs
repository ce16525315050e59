/*
 * Declares delegates that build or reuse UI grid row and reward-separator objects, returning the
 * resulting GameObject.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public delegate GameObject CreateRowDelegate(UIGrid table, PagedDragPanelContents data, GameObject obj);

public delegate GameObject CreateSeperatorDelegate(UIGrid table, ClanTournamentRewardTemplate reward, GameObject obj);
