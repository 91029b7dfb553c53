// Stand-in for the store and activation SDK (eWebControl, imported through Interop.eWebControl),
// a billing and licence service that cannot be had here. Activation always refuses and a
// purchase always answers unpaid; neither ever hands out a serial number.
namespace Interop.eWebControl { }

namespace eWebControl
{
	public interface eWebSDK
	{
		int eWeb_InstallEngineFromPath(string enginePath);
		int eWeb_ActivateSerialNumber(string publisherID, string activationID, string serialNumber, bool showPrompt);
		int eWeb_Purchase(string storeID, string skuID, string affiliateID, string couponID, string email, string previewCertificate, string language, string activationID, string platform, eWebResultData resultData);
	}

	public interface eWebResultData
	{
		void eWeb_GetOrderItemsByIndex(int index, out string activationKey, out string skuID, out string skuAttributes, out string skuApplicationAttributes, out string serialNumber, out string quantity, out string firstName, out string lastName, out string key);
	}

	public class eWebSDKClass : eWebSDK
	{
		const int E_ENGINE_PURCHASE_NOTSUCCESSFUL = -536870908;
		const int E_INET_CONNECTION_FAILURE = -536739840;

		public int eWeb_InstallEngineFromPath(string enginePath)
		{
			return 0;
		}

		// The licence server cannot be reached: every serial number is refused.
		public int eWeb_ActivateSerialNumber(string publisherID, string activationID, string serialNumber, bool showPrompt)
		{
			return E_INET_CONNECTION_FAILURE;
		}

		// The store takes no payment here: every purchase comes back unpaid.
		public int eWeb_Purchase(string storeID, string skuID, string affiliateID, string couponID, string email, string previewCertificate, string language, string activationID, string platform, eWebResultData resultData)
		{
			return E_ENGINE_PURCHASE_NOTSUCCESSFUL;
		}
	}

	public class eWebResultDataClass : eWebResultData
	{
		// No order is ever completed, so there is no order item to read.
		public void eWeb_GetOrderItemsByIndex(int index, out string activationKey, out string skuID, out string skuAttributes, out string skuApplicationAttributes, out string serialNumber, out string quantity, out string firstName, out string lastName, out string key)
		{
			activationKey = skuID = skuAttributes = skuApplicationAttributes = serialNumber = quantity = firstName = lastName = key = null;
		}
	}
}
