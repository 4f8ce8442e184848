/*
 * Concrete WebHookConsumer type with no members beyond the inherited WebHookConsumerInfo.
 */
namespace Norrotec.SDK.Models {
	public class WebHookConsumer : WebHookConsumerInfo { 
		public WebHookConsumer() {	}
	}
}
