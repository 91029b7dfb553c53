/*
 * Drives the licence dialog through the test harness and checks what each choice leaves behind:
 * the licence status on Form1, the feature checks on InputSerialNumber, the messages shown and the
 * files the program writes. Each test registers its dialog answers with h.Answer before
 * constructing Form1 or invoking Main, the steps that bring the dialog up.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Vocab1.Tests
{
	public class LicenceTests
	{
		/// <summary>
		/// xUnit builds a new class instance for each fact, so every test gets its own harness.
		/// </summary>
		private Harness h = new Harness();

		[Fact]
		public void UseTrialNeedsTheUserAgreement()
		{
			bool agreementShown = false;
			h.Run(delegate
			{
				h.Answer("InputSerialNumber", delegate(Form dialog)
				{
					// Disagreeing first means the trial button must leave the serial dialog open
					// and record the refusal in the agreement file.
					h.Answer("legal", delegate(Form agreement) { agreementShown = true; Harness.Click(agreement, "DisagreeBtn"); });
					Harness.Click(dialog, "TrialBtn");
					Assert.True(agreementShown);
					Assert.True(dialog.Visible);
					Assert.StartsWith("user agreed = no", h.Read("useragreementlegal.txt"));

					h.Answer("legal", delegate(Form agreement) { Harness.Click(agreement, "AgreeBtn"); });
					Harness.Click(dialog, "TrialBtn");
					Harness.Click(dialog, "TrialBtn");
				});
				new Form1();
				// Status 0 with IsLicForTrial true is the trial state; quitting the dialog leaves
				// -1 instead.
				Assert.Equal(0, Form1.LicenseStatus);
				Assert.True(InputSerialNumber.IsLicForTrial());
				Assert.StartsWith("user agreed = yes", h.Read("useragreementlegal.txt"));
			});
		}

		[Fact]
		public void ActivationRefusesShortAndUnknownSerials()
		{
			h.Run(delegate
			{
				h.Answer("InputSerialNumber", delegate(Form dialog)
				{
					Harness.Type(dialog, "SerialNumber", "ICW12");
					Harness.Click(dialog, "ActivateBtn");
					Assert.StartsWith("Please enter a valid serial number", h.LastMessage());

					// A full-length serial passes the length check that stopped ICW12 and fails
					// only at activation.
					Harness.Type(dialog, "SerialNumber", "ICNWE-12345-67890");
					Harness.Click(dialog, "ActivateBtn");
					Assert.StartsWith("Activation Failed.  Code = -536739840\n E_INET_CONNECTION_FAILURE", h.LastMessage());
					Harness.Click(dialog, "QuitBtn");
				});
				new Form1();
			});
			Assert.Equal(-1, Form1.LicenseStatus);
			// A refused serial is never saved.
			Assert.Equal("", h.Read("serialnumber.txt"));
			// A refused serial grants none of the features its letters name.
			Assert.True(InputSerialNumber.IsLicForTrial());
			Assert.False(InputSerialNumber.IsLicForCreateWords());
		}

		[Fact]
		public void PurchaseIsNeverPaidAndChangesNothing()
		{
			h.Agree();
			h.Run(delegate
			{
				h.Answer("InputSerialNumber", delegate(Form dialog)
				{
					Harness.Click(dialog, "PurchaseBtn");
					Assert.StartsWith("Could not complete purchase", h.LastMessage());
					Assert.True(dialog.Visible);
					Harness.Click(dialog, "TrialBtn");
				});
				Form1 window = new Form1();
				window.Show();
				// Clearing the messages makes LastMessage report only the link's response.
				h.Messages.Clear();
				Harness.Invoke(window, "linkLabel1_LinkClicked", null, null);
				Assert.StartsWith("Could not complete purchase", h.LastMessage());
				h.Answer("couponCode", delegate(Form coupon)
				{
					Harness.Click(coupon, "PurchaseBtn");
					// An empty coupon is refused before any purchase attempt, while a non-empty
					// one reaches the purchase and fails like the other paths.
					Assert.Equal("Please enter a coupon code.", h.LastMessage());
					Harness.Type(coupon, "CouponCodeTextBox", "SPRING");
					Harness.Click(coupon, "PurchaseBtn");
					Assert.StartsWith("Could not complete purchase", h.LastMessage());
					Harness.Click(coupon, "CancelBtn");
				});
				Harness.Click(window, "menuItem18");
				// After every failed purchase path the status stays at the trial value and no
				// serial is held or saved.
				Assert.Equal(0, Form1.LicenseStatus);
				Assert.Equal("", Form1.SerialNumber);
			});
			Assert.Equal("", h.Read("serialnumber.txt"));
		}

		[Fact]
		public void QuitEndsTheProgramWithoutItsWindow()
		{
			bool windowShown = false;
			h.Run(delegate
			{
				h.Answer("InputSerialNumber", delegate(Form dialog) { Harness.Click(dialog, "QuitBtn"); });
				h.Answer("Form1", delegate(Form window) { windowShown = true; window.Close(); });
				// Main is private and static, so reflection is the way to run the real startup
				// path.
				typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			});
			Assert.Equal(-1, Form1.LicenseStatus);
			// Quitting the dialog must end startup before Form1 is ever shown.
			Assert.False(windowShown);
		}
	}
}
