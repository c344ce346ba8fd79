using System;
using System.Collections.Generic;
using System.ServiceModel;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// Opens the stand-in back end's hosts in this process, at the addresses of the library's App.config.
    /// </summary>
    public class BackEndFixture : IDisposable
    {
        private readonly List<ServiceHost> hosts = BackEnd.Program.Open();

        public void Dispose()
        {
            BackEnd.Program.Close(hosts);
        }
    }

    [CollectionDefinition("BackEnd")]
    public class BackEndCollection : ICollectionFixture<BackEndFixture>
    {
    }
}
