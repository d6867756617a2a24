/*
 * Serializable product entry pairing a store product type with its ID.
 */
using UnityEngine;
using UnityEngine.Purchasing;
[System.Serializable]
public class PurchaseID_Controller{


    public ProductType purchaseableType;
    public string purchaseID = string.Empty;


}
