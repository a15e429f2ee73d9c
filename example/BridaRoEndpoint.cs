using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using CynoDor.BridaRoServiceRef;

/// <summary>
/// Makes the BridaRo client on the endpoint that the configuration names for its contract. Asked by
/// the client's default constructor, Mono's WCF finds that endpoint by loading every type of the
/// library, which fails on the library's WPF views (Mono has no WPF); so the host reads the
/// configured endpoint itself and hands its binding and address to the client. It reads the
/// configuration file of the assembly built with it, since the tests run in the test host's domain.
/// </summary>
static class BridaRoEndpoint
{
    public static BridaRoServiceClient Client(InstanceContext callbacks)
    {
        var config = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(typeof(BridaRoEndpoint).Assembly.Location));
        var endpoint = config.Client.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Contract == "BridaRoServiceRef.IBridaRoService");
        var binding = new NetTcpBinding();
        config.Bindings.NetTcpBinding.Bindings[endpoint.BindingConfiguration].ApplyConfiguration(binding);
        return new BridaRoServiceClient(callbacks, binding, new EndpointAddress(endpoint.Address));
    }
}
