using System.Collections.Generic;

/// <summary>
/// The recommended clans, loaded or taken from the cache.
/// </summary>
public delegate void RecommendedClansLoadedCallback(List<Clan> clans);
