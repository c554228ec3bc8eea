// Stand-in for Unity IAP, the billing service: it takes the store's configuration and sells
// nothing, so no purchase is ever made and every product stays unpaid.
namespace UnityEngine.Purchasing
{
	public interface IStoreConfiguration { }

	public interface IGooglePlayConfiguration : IStoreConfiguration
	{
		void SetPublicKey(string key);
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		private readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

		public T Configure<T>() where T : IStoreConfiguration => (T)(IStoreConfiguration)googlePlay;

		private class GooglePlayConfiguration : IGooglePlayConfiguration
		{
			public void SetPublicKey(string key) => Social.calls.Add("Billing.SetPublicKey");
		}
	}
}
