// Stand-in for the GameAnalytics SDK: nothing is sent anywhere; each event is kept, in order, in a
// public static list that tests may read and clear. Not the real library.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GameAnalyticsSDK {
	/// <summary>Design events, kept as "name" or "name:value" (value in invariant culture).</summary>
	public static class GA_Design {
		public static List<string> Events { get; } = new List<string>();

		public static void NewEvent(string eventName) {
			Events.Add(eventName);
		}

		public static void NewEvent(string eventName, float eventValue) {
			Events.Add(eventName + ":" + eventValue.ToString(CultureInfo.InvariantCulture));
		}
	}

	/// <summary>Error events, kept as "Severity:message". Severity is the game's own enum.</summary>
	public static class GA_Error {
		public static List<string> Events { get; } = new List<string>();

		public static void NewEvent(Enum severity, string message) {
			Events.Add(severity + ":" + message);
		}
	}

	/// <summary>One business (purchase) event as sent.</summary>
	public class GA_BusinessEvent {
		public string Currency { get; private set; }
		public int Amount { get; private set; }
		public string ItemType { get; private set; }
		public string ItemId { get; private set; }
		public string CartType { get; private set; }
		public string Receipt { get; private set; }
		public string Signature { get; private set; }

		public GA_BusinessEvent(string currency, int amount, string itemType, string itemId, string cartType,
			string receipt, string signature) {
			Currency = currency;
			Amount = amount;
			ItemType = itemType;
			ItemId = itemId;
			CartType = cartType;
			Receipt = receipt;
			Signature = signature;
		}
	}

	/// <summary>Business events, kept in order.</summary>
	public static class GA_Business {
		public static List<GA_BusinessEvent> Events { get; } = new List<GA_BusinessEvent>();

		public static void NewEventGooglePlay(string currency, int amount, string itemType, string itemId,
			string cartType, string receipt, string signature) {
			Events.Add(new GA_BusinessEvent(currency, amount, itemType, itemId, cartType, receipt, signature));
		}
	}
}
