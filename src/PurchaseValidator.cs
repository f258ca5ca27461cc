/*
 * Checks a Unity IAP receipt locally with CrossPlatformValidator, then has PlayFab validate the
 * Google Play purchase and reports the result through a bool callback. The nested JsonData,
 * PayloadData and GooglePurchase classes unpack the receipt, whose Payload and json fields are
 * themselves JSON strings parsed in turn. A local validation failure shows a red error prompt and
 * closes the purchase menu through ShowErrorAndQuit. The first instance to wake is kept as a
 * static singleton.
 */
using System;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing;

public class PurchaseValidator : MonoBehaviour
{
   static PurchaseValidator _instance;
   public static PurchaseValidator Instance
   {
      get { return _instance; }
   }

   /// <summary>
   /// Fields of the innermost purchase JSON; JsonUtility fills them by matching field names.
   /// </summary>
   public class JsonData
   {
      public string orderId;
      public string packageName;
      public string productId;
      public long purchaseTime;
      public int purchaseState;
      public string purchaseToken;
   }

   public class PayloadData
   {
      public JsonData JsonData;

      public string signature;
      public string json;

      /// <summary>
      /// Parses the payload, then parses its json string field a second time to fill JsonData.
      /// </summary>
      public static PayloadData FromJson(string json)
      {
         var payload = JsonUtility.FromJson<PayloadData>(json);
         payload.JsonData = JsonUtility.FromJson<JsonData>(payload.json);
         return payload;
      }
   }

   public class GooglePurchase
   {
      public PayloadData PayloadData;

      public string Store;
      public string TransactionID;
      public string Payload;

      /// <summary>
      /// Starting point for unpacking a receipt: parses Store, TransactionID and Payload, then
      /// passes the Payload string to PayloadData.FromJson.
      /// </summary>
      public static GooglePurchase FromJson(string json)
      {
         var purchase = JsonUtility.FromJson<GooglePurchase>(json);
         purchase.PayloadData = PayloadData.FromJson(purchase.Payload);
         return purchase;
      }
   }

   public bool forceTrueOnEditor;
   public string testID;

   /// <summary>
   /// The first instance to wake becomes Instance, and any later copy destroys its own GameObject.
   /// </summary>
   void Awake ()
   {
      if (_instance == null)
      {
         _instance = this;
      }

      if (_instance != this)
      {
         Destroy(gameObject);
      }
   }

   /// <summary>
   /// Runs from the component's context menu in the Inspector. It calls the ValidateTransactions
   /// cloud script with testID and logs the result, or shows the error prompt if the call fails.
   /// </summary>
   [ContextMenu("TEST VALIDATE")]
   public void TestValidate ()
   {
      var request = new ExecuteCloudScriptRequest
      {
         FunctionName = "ValidateTransactions",
         FunctionParameter = new { transactionOrderID = testID, amount = 199 },
         GeneratePlayStreamEvent = true,
      };

      PlayFabClientAPI.ExecuteCloudScript(request, (ExecuteCloudScriptResult result) =>
      {
         Debug.Log(result.FunctionResult.ToString());
      }, (PlayFabError error) =>
      {
         ShowErrorAndQuit(error.ErrorMessage);
      });
   }

   /// <summary>
   /// CrossPlatformValidator.Validate throws IAPSecurityException when a receipt fails the local
   /// checks. For each receipt whose product ID equals buttonProductID, the price and signed
   /// payload go to PlayFab, and OnValidateCallback gets true or false when PlayFab answers. A
   /// receipt with a different product ID is thrown as the same exception, so it ends in the catch
   /// below.
   /// </summary>
   public void ValidateProduct (Product p, string buttonProductID, Action<bool> OnValidateCallback)
   {
      Debug.Log("Validating by platform...");

      try {
         Debug.Log("IAP: Validating...");

         var validator = new CrossPlatformValidator(GooglePlayTangle.Data(),
            AppleTangle.Data(),
            Application.identifier);

         Debug.Log("IAP: Done reading obfuscated platform secrets");

         Debug.Log("IAP: Validating receipt using platform secrets: " + p.receipt);

         IPurchaseReceipt[] result = validator.Validate(p.receipt);

         Debug.Log("Receipt is valid. Contents:");
         foreach (IPurchaseReceipt productReceipt in result) {
            Debug.Log("Product ID: " + productReceipt.productID);
            Debug.Log("Purchase Date: " + productReceipt.purchaseDate);
            Debug.Log("Transaction ID: " + productReceipt.transactionID);
            var googleReceipt = productReceipt as GooglePlayReceipt;

            if (googleReceipt.productID == buttonProductID)
            {
               var purchase = GooglePurchase.FromJson(p.receipt);

               // PurchasePrice is the local price in hundredths, e.g. 4.99 becomes 499, and the
               // uint cast drops any fraction left over.
               PlayFabClientAPI.ValidateGooglePlayPurchase(new ValidateGooglePlayPurchaseRequest ()
               {
                  CurrencyCode = p.metadata.isoCurrencyCode,
                  PurchasePrice = (uint)(p.metadata.localizedPrice * 100),
                  ReceiptJson = purchase.PayloadData.json,
                  Signature = purchase.PayloadData.signature
               }, (ValidateGooglePlayPurchaseResult validation) =>
               {
                  Debug.Log("Validation successful!");
                  AnalyticsManager.Instance.UpdateStatistics("DailySpender", 1);
                  OnValidateCallback(true);
               }, (PlayFabError error) =>
               {
                  Debug.Log("Validation failed: " + error.ErrorMessage);
                  OnValidateCallback(false);
               });
            } else {
               throw new IAPSecurityException ("Invalid Google Receipt");
            }
         }
      } catch (IAPSecurityException ex) {
         // A local validation failure never reaches PlayFab: the prompt is shown and the callback
         // receives false right away.
         Debug.LogWarning("IAP: " + ex);
         ShowErrorAndQuit("Security Exception: Fraudulent purchase detected.");
         OnValidateCallback(false);
      }
   }

   /// <summary>
   /// Hides the busy screen and shows a single-button red prompt with the given message, titled
   /// with the UhOh prompt row's column at index GameManager.language. Then it hides PurchaseMenu.
   /// </summary>
   public static void ShowErrorAndQuit (string message)
   {
      BusyScreen.Instance.Hide();
      GenericPromptManager.Instance.ShowGenericPromptMenu(
         new GenericPromptData(
            Google2u.PromptsDB.Instance.GetRow(Google2u.PromptsDB.rowIds.UhOh).GetStringDataByIndex(GameManager.language),
            message,
            null,
            null, 
            PopUpColor.RED, 
            ButtonOption.SINGLE, 
            null));

      MenuEventManager.Instance.HideMenu("PurchaseMenu");
   }
}
