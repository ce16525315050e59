/*
 * Holds a cost as an integer amount of one resource type.
 */
using UnityEngine;

public class CurrencyCost
{
    #region Var
    public int amount;
    public ResourceTypes type;
    #endregion

    #region Function
    public CurrencyCost()
    {

    }
    #endregion

}
