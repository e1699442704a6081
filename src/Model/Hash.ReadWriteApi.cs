/*
 * Copies the type and value from a read-API or write-API hash into the model Hash. A null argument
 * throws.
 */
using ZALVINIA.Hub.HubB2BReadApi;
using ZALVINIA.Hub.HubB2BWriteApi;
using ZALVINIA.Hub.HubMessageService;

namespace ZALVINIA.Hub.Model
{
    public partial class Hash
    {
        public Hash(HubB2BReadApi.Hash hash)
        {
            Type = hash.type;
            Value = hash.value;
        }

        public Hash(HubB2BWriteApi.Hash hash)
        {
            Type = hash.type;
            Value = hash.value;
        }
    }
}
