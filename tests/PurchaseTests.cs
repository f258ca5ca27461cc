/*
 * Validates purchase receipts made by the Billing helper through PurchaseValidator.Instance, with
 * the Menu's purchase menu open. Each callback's bool is collected in answers, and the
 * PlayFabServer account, the log and the generic prompt are read afterward. A paid receipt for the
 * button's product passes, adds to the DailySpender statistic and leaves the menu open. A receipt
 * that fails the checks shows the fraud prompt and closes the menu. Further tests parse a
 * receipt's nested JSON and run TestValidate by order ID.
 */
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>PurchaseValidator's receipt checks and test validation, from the Menu's purchase menu.</summary>
public class PurchaseTests : SceneTest
{
	/// <summary>
	/// The prompt text shown for a receipt that fails the checks.
	/// </summary>
	const string Fraud = "Security Exception: Fraudulent purchase detected.";
	readonly List<bool> answers = new List<bool>();

	static GameObject PurchaseMenu { get { return MenuEventManager.Instance.menus[0]; } }

	/// <summary>The Menu with the player logged in and the purchase menu open.</summary>
	static PlayFabServer.Account LoadMenu()
	{
		SceneManager.LoadScene("Menu");
		// 0.3 s gives the login time to finish. Single then requires exactly one account to exist.
		Engine.Run(0.3f);
		PurchaseMenu.SetActive(true);
		return PlayFabServer.Accounts.Single();
	}

	static Product Buy(string productId, bool paid = true)
	{
		// Creates a 1.99 USD purchase. Passing paid as false leaves it unmarked, so validation
		// sees it as unpaid.
		Product product = Billing.Buy(productId, 1.99m, "USD");
		if (paid)
			Billing.MarkPaid(product);
		return product;
	}

	#region Validation

	[Fact]
	public void APaidReceiptForTheButtonsProductPassesBothChecksAndAddsToTheDailySpender()
	{
		PlayFabServer.Account account = LoadMenu();
		PurchaseValidator.Instance.ValidateProduct(Buy("crystals_100"), "crystals_100", answers.Add);
		PurchaseValidator.Instance.ValidateProduct(Buy("crystals_100"), "crystals_100", answers.Add);
		Assert.Equal(new[] { true, true }, answers);
		// Each passing validation adds one to DailySpender, so two purchases give 2.
		Assert.Equal(2, account.Statistics["DailySpender"]);
		Assert.Null(PromptMessage());
		Assert.True(PurchaseMenu.activeSelf);
	}

	[Theory]
	[InlineData(false, "crystals_100")]
	[InlineData(true, "crystals_500")]
	public void AnUnpaidReceiptOrOneForAnotherProductIsFraud(bool paid, string buttonProductId)
	{
		PlayFabServer.Account account = LoadMenu();
		// Both cases fail: the unpaid receipt, and a paid crystals_100 receipt checked against the
		// crystals_500 button.
		PurchaseValidator.Instance.ValidateProduct(Buy("crystals_100", paid), buttonProductId, answers.Add);
		Assert.Equal(new[] { false }, answers);
		Assert.Equal(Fraud, PromptMessage());
		Assert.False(PurchaseMenu.activeSelf);
		Assert.Empty(account.Statistics);
	}

	[Fact]
	public void WhenPlayFabRefusesTheCallbackGetsFalseAndNothingIsCounted()
	{
		// There is no Engine.Run after loading, so the login has not happened and PlayFab rejects
		// the validation call.
		SceneManager.LoadScene("Menu");
		PurchaseValidator.Instance.ValidateProduct(Buy("crystals_100"), "crystals_100", answers.Add);
		Assert.Equal(new[] { false }, answers);
		Assert.Contains("Validation failed: Must be logged in to call this method", log);
		Assert.Null(PromptMessage());
	}

	[Fact]
	public void TheReceiptIsReadDownToTheInnerPurchaseData()
	{
		PurchaseValidator.GooglePurchase purchase = PurchaseValidator.GooglePurchase.FromJson(Buy("crystals_100").receipt);
		PurchaseValidator.JsonData data = purchase.PayloadData.JsonData;
		// A paid receipt reads as store GooglePlay, with orderId equal to the transaction ID, the
		// app's identifier as the package, the product bought, and purchaseState 0.
		Assert.Equal(("GooglePlay", purchase.TransactionID, Application.identifier, "crystals_100", 0), (purchase.Store, data.orderId, data.packageName, data.productId, data.purchaseState));
		Assert.NotEmpty(purchase.PayloadData.signature);
		Assert.NotEmpty(data.purchaseToken);
		Assert.True(data.purchaseTime > 0);
	}

	#endregion

	#region Test validate

	[Fact]
	public void TestValidateLogsWhetherTheOrderWasValidatedAsPaid()
	{
		LoadMenu();
		Product product = Buy("crystals_100");
		PurchaseValidator.Instance.ValidateProduct(product, "crystals_100", answers.Add);
		// The first order is the one just validated and the second is unknown, so TestValidate
		// logs True and then False.
		foreach (string order in new[] { PurchaseValidator.GooglePurchase.FromJson(product.receipt).TransactionID, "order-unknown" })
		{
			PurchaseValidator.Instance.testID = order;
			PurchaseValidator.Instance.TestValidate();
		}
		Assert.Equal(new[] { "True", "False" }, log.Where(l => l == "True" || l == "False"));
	}

	[Fact]
	public void TestValidateShowsTheErrorPromptWhenTheScriptCannotRun()
	{
		LoadMenu();
		// With no network the server cannot be reached, so TestValidate puts the resulting error
		// in the prompt and closes the purchase menu.
		Application.internetReachability = NetworkReachability.NotReachable;
		PurchaseValidator.Instance.TestValidate();
		Assert.Equal("Cannot resolve destination host", PromptMessage());
		Assert.False(PurchaseMenu.activeSelf);
	}

	#endregion
}
