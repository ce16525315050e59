/*
 * Pairs a unit id with an optional variation id, built from a bare unit id, a TroopWithVariationTO
 * or a TroopDonation. Built from a unit id alone, the variation id is null, while the other two
 * copy theirs as given.
 */
using com.torvinex.panda.proto;


public struct TroopWithVariation
{
    public string unitId;
    public string variationId;

    public static TroopWithVariation CreateFromUnitId(string unitId)
    {
        return new TroopWithVariation()
        {
            unitId = unitId,
            variationId = null
        };
    }
    public static TroopWithVariation CreateFromTO(TroopWithVariationTO unit)
    {
        return new TroopWithVariation()
        {
            unitId = unit.unitId,
            variationId = unit.variationId
        };
    }
    public static TroopWithVariation CreateFromTroopDonation(TroopDonation donation)
    {
        return new TroopWithVariation()
        {
            unitId = donation.troopID,
            variationId = donation.variationID
        };
    }
}
