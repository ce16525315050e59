/*
 * One manifest record: bundle URL, load conditions, expected size and CRC.
 */
using System.Collections.Generic;

public class BundleManifestEntry
{
    public string url;
    public bool shouldLoadOnStartup;
    public List<string> shouldLoadOnLanguage;
    public long sizeBytes;
    public uint crc;
}
