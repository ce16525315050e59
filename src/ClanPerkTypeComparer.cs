/*
 * Equality comparer for the ClanPerkType enum. It compares values directly and hashes by the
 * underlying integer, and callers share it through Instance.
 */
using System.Collections.Generic;

public class ClanPerkTypeComparer : IEqualityComparer<com.torvinex.panda.proto.ClanPerkType> {
    public static readonly ClanPerkTypeComparer Instance = new ClanPerkTypeComparer();

    public bool Equals(com.torvinex.panda.proto.ClanPerkType x, com.torvinex.panda.proto.ClanPerkType y) {
        return x == y;
    }

    public int GetHashCode(com.torvinex.panda.proto.ClanPerkType obj) {
        return (int)obj;
    }

}
