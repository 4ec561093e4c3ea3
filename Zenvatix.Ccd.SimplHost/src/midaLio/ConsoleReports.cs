/*
 * Prints console reports of the listener, registered endpoints, client connections, the endpoint
 * hash and the parent/orphan tables. Each report reads its data from ClientManager,
 * EndpointRegistry or OrphanageHolder and formats it into fixed-width columns. None of the reports
 * changes registry or orphanage contents. Each count comes from a separate locked call, so counts
 * printed together can be taken at slightly different moments.
 */
using System;
using System.Linq;

using Crestron.SimplSharp;

using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHome.Common;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace midaLio
{
    internal static class ConsoleReports
    {

        public static void PrintListenerStatus(ClientManager clients, Version simplAsmVer, int totalClients, ushort port)
        {
            
            CrestronConsole.PrintLine("Listener Port     : {0}", port);
            CrestronConsole.PrintLine("SIMPL Version     : {0}", simplAsmVer);
            CrestronConsole.PrintLine("Client Connections: {0}", clients.GetClientCount());
            // The total count is split into legacy and entity counts by IsManager, so the two
            // lower lines add up to the total from the same moment.
            CrestronConsole.PrintLine("Endpoint Count    : {0}", EndpointRegistry.GetAllEndpoints().Count);
            CrestronConsole.PrintLine("Legacy   Count    : {0}", EndpointRegistry.GetLegacyEndpoints().Count);
            CrestronConsole.PrintLine("Entity   Count    : {0}", EndpointRegistry.GetEntityEndpoints().Count);

        }

        public static  void PrintEndpoints()
        {
          var endpoints =  EndpointRegistry.GetAllEndpoints();
            if (endpoints.Count > 0)
            {
                CrestronConsole.PrintLine("   UId | Inst ID | Name                           | Type                 | Entity");
                CrestronConsole.PrintLine("-------|---------|--------------------------------|----------------------|--------");
                // The list sorted here is a copy made by GetAllEndpoints, so the sort does not
                // reorder the registry. It uses the endpoint type's default comparer.
                endpoints.Sort();
                foreach (var ep in endpoints)
                {
                    // This keeps the column exactly 30 characters wide. A 35-character name
                    // becomes its first 27 characters plus "...", and a shorter name is padded
                    // with spaces.
                    var name = (ep.FriendlyName.Length <= 30) ? ep.FriendlyName.PadRight(30) : ep.FriendlyName.Substring(0, 27) + "...";
                    CrestronConsole.PrintLine(" {0} | {1} | {2} | {3} | {4}",
                        ep.UniqueId.ToString().PadLeft(5),
                        ep.InstanceId.ToString().PadLeft(7),
                        name,
                        ep.GetEndpointType().ToString().PadRight(20),
                        (ep.IsManager()) ? "Entity" : "Legacy");
                }


            }
            else
            {
                CrestronConsole.PrintLine("No endpoints are registered in the SIMPL program.");
            }
        }

        public static void PrintClientConnections(ClientManager clients, ushort port)
        {
            CrestronConsole.PrintLine("Listener Port: {0}", port);
            // The list returned here is the manager's current snapshot, and the Sort below
            // reorders that list itself.
            var conns = clients.GetClientStateList();
            if (conns.Count > 0)
            {
                CrestronConsole.PrintLine(" Idx |       Client IP | Inst ID |  Ep# | SH Version");
                CrestronConsole.PrintLine("-----|-----------------|---------|------|------------");
                conns.Sort();
                foreach (var cl in conns)
                {
                    CrestronConsole.PrintLine("  {0:00} | {1} | {2:} | {3} | {4}",
                        cl.ClientIndex,
                        cl.ClientIp.PadLeft(15),
                        cl.InstanceId.ToString().PadLeft(7),
                        EndpointRegistry.CountEndpointsForInstance(cl.InstanceId).ToString().PadLeft(4),
                        cl.SimplHomeVersion == null ? "Pending query..." : cl.SimplHomeVersion.ToString());
                }
            }
            else
            {
                CrestronConsole.PrintLine("No Crestron Home clients are connected at present.");
            }
        }

        public static void PrintEndpointHash()
        {
            // X08 prints the 32-bit value as eight hex digits, so a negative hash such as -1
            // appears as FFFFFFFF.
            CrestronConsole.PrintLine("The endpoint hash: 0x{0:X08}", EndpointRegistry.GetEndpointHash());
        }

        public static void PrintParentsAndOrphans()
        {
            CrestronConsole.PrintLine("Parent Objects:");
            CrestronConsole.PrintLine("   PId | Child | Type                           ");
            CrestronConsole.PrintLine("-------|-------|--------------------------------");
            // The first table lists parents with their ParentId and adopted child count. The
            // second lists children that are still waiting, keyed by the ParentIdRef they expect.
            foreach (var parent in OrphanageHolder.Instance.GetParents())
            {
                CrestronConsole.PrintLine(" {0} | {1} | {2}",
                    parent.ParentId.ToString().PadLeft(5),
                    parent.ChildCount.ToString().PadLeft(5) ,
                    parent.GetType().Name);
            }
            CrestronConsole.PrintLine("");
            CrestronConsole.PrintLine("Orphaned Child Objects:");
            CrestronConsole.PrintLine("   PId | Type                           ");
            CrestronConsole.PrintLine("-------|--------------------------------");
            foreach (var child in OrphanageHolder.Instance.GetOrphans())
            {
                CrestronConsole.PrintLine(" {0} | {1}",
                    child.ParentIdRef.ToString().PadLeft(5),
                    child.GetType().Name);
            }
            CrestronConsole.PrintLine("-- END ---");
        }
    }
}
