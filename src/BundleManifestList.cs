/*
 * Wrapper that the downloaded manifest JSON deserializes into, holding its entries.
 */
using System.Collections.Generic;

public class BundleManifestList
{
    public List<BundleManifestEntry> entries;
}
