namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Base class for our Endpoint SDK methods
    /// </summary>
    public abstract class EndpointBase
    {
        /// <summary>
        /// SDK instance. Used for SDK calls. 
        /// </summary>
        protected virtual NorrotecSDK Sdk { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointBase"/> class
        /// </summary>
        /// <param name="sdk"></param>
        public EndpointBase(NorrotecSDK sdk) => this.Sdk = sdk;
    }
}
