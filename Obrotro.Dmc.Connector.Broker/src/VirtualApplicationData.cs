/*
 * Holds an application name and icon id as two settable properties.
 */
namespace Obrotro.Dmc.Connector.Broker
{
    public class VirtualApplicationData
    {
        public VirtualApplicationData()
        {
        }
        public string Name { get; set; }

        public int IconId { get; set; }


    }
}
