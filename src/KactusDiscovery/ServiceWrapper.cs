using System.ServiceModel;

namespace KactusDiscovery
{
    // Canal WCF hacia el servicio valueB del servidor de aplicaciones valueA (host:puerto)
    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        public ServiceWrapper(string valueA, string valueB)
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.Transport),
                new EndpointAddress("net.tcp://" + valueA + "/" + valueB));
            Channel = factory.CreateChannel();
        }
    }
}
