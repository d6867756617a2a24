/*
 * UI purchase button that maps its inappNumber to an entry in MyIAPManager's purchaseIDController
 * list, then asks the manager to buy that product along with a coin amount.
 */
using UnityEngine;

public class InAppPurchased : MonoBehaviour {

    public int inappNumber;
    private MyIAPManager inAppScript ;
    void Start()
    {
        // Needs a scene object named MyIAPManager that carries that component; without one, this
        // line throws when Start runs.
        inAppScript = GameObject.Find("MyIAPManager").GetComponent<MyIAPManager>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Clicked()
    { 
        // Slots 0 and 1 index the list by their own number and pass 100 or 200. Slot 5 uses list
        // entry 2 and passes 0. Other numbers do nothing.
        switch (inappNumber)
        {
            case 0://+100
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[inappNumber].purchaseID, 100);
                break;
            case 1://+200
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[inappNumber].purchaseID, 200);
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:// All Characters
                inAppScript.BuyProductID(MyIAPManager.purchaseIDController[2].purchaseID, 0);
                break;
            case 6:
                break;
            case 7:
                break;
            default:
                break;
        }
    }
}
