using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{

    /// <summary>
    ///     This data-structure identifies which icon to be used for the ETH message.
    /// </summary>
    [ComVisible(false)]
    public struct ETHMessageIconParams
    {
  
        /// <summary>
        /// Initializes a new instance of the <see cref="ETHMessageIconParams"/> struct.
        /// </summary>
        /// <param name="ethFrameType">Type of the eth frame.</param>
        public ETHMessageIconParams(EthernetApiFrameType ethFrameType)
                                    
        {
            // The frame type is the only input to the icon choice. The property has no setter, so
            // the value is fixed once the struct is built.
            EthFrameType = ethFrameType;
        }

        /// <summary>
        /// Gets the type of the eth frame.
        /// </summary>
        /// <value>
        /// The type of the eth frame.
        /// </value>
        public EthernetApiFrameType EthFrameType
        {
            get;
        }

    }
}
