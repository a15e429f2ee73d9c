using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using CynoDor.BridaRoServiceRef;

/// <summary>
/// Makes the BridaRo client on the endpoint that the configuration names for its contract. Asked by
/// the client's default constructor, Mono's WCF finds that endpoint by loading every type of the
/// library, which fails on the library's WPF views (Mono has no WPF); so the host reads the
/// configured endpoint itself and hands its binding and address to the client.
/// </summary>
static class BridaRoEndpoint
{
    public static BridaRoServiceClient Client(InstanceContext callbacks)
    {
        var endpoint = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints
            .Cast<ChannelEndpointElement>().Single(e => e.Contract == "BridaRoServiceRef.IBridaRoService");
        return new BridaRoServiceClient(callbacks, new NetTcpBinding(endpoint.BindingConfiguration), new EndpointAddress(endpoint.Address));
    }
}
