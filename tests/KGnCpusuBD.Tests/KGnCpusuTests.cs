using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KGnCpusuBD;
using Xunit;

namespace KGnCpusuBD.Tests
{
    // Usa KGnCpusu como un cliente COM, contra el servidor sustituto en un puerto libre
    public class KGnCpusuTests : IDisposable
    {
        /// <summary>
        /// Listening on port 0 makes the system pick an unused loopback port, and stopping releases
        /// it so Iniciar can bind it.
        /// </summary>
        private readonly int puerto = PuertoLibre();
        private readonly KGnCpusu kgncpusu = new KGnCpusu();
        private readonly string proveedor = "P" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// This is not readonly because SesionPerdida replaces the host with a restarted one, and
        /// Dispose must abort whichever host is current.
        /// </summary>
        private ServiceHost host;
        private object ownerData = "";

        public KGnCpusuTests()
        {
            host = KGnCpusuServer.Program.Iniciar(puerto);
            kgncpusu.Set_Appserver("localhost:" + puerto, "KGnCpusu");
        }

        public void Dispose()
        {
            // Abort shuts the host down at once instead of waiting for open sessions to close.
            host.Abort();
        }

        private static int PuertoLibre()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return puerto;
        }

        private int Login(string usuario, out object datos, out string error)
        {
            return kgncpusu.ProgramLogin(new object[] { usuario, "clave" }, out datos, out error);
        }

        private void Login()
        {
            object datos;
            string error;
            Assert.Equal(0, Login("ana", out datos, out error));
        }

        private void Aplicar(params string[] filas)
        {
            int errores;
            foreach (string fila in filas)
            {
                // The server's AS_ApplyUpdates returns null, which the caller is expected to
                // receive as DBNull.Value.
                Assert.Equal(DBNull.Value, kgncpusu.AS_ApplyUpdates(proveedor, fila, 0, out errores, ref ownerData));
                Assert.Equal(0, errores);
            }
        }

        private object Registros(int cantidad, out int registros)
        {
            object parametros = DBNull.Value;
            return kgncpusu.AS_GetRecords(proveedor, cantidad, out registros, 0, null, ref parametros, ref ownerData);
        }

        [Fact]
        public void ProgramLogin_DevuelveUsuarioYSesion_ORechazaUsuarioVacio()
        {
            object datos;
            string error;
            Assert.Equal(1, Login("", out datos, out error));
            Assert.Equal("Usuario no valido", error);

            Assert.Equal(0, Login("ana", out datos, out error));
            object[] salida = (object[])datos;
            Assert.Equal("ana", salida[0]);
            // The second element is the WCF session id, which changes on every run, so the test
            // only checks that it is present.
            Assert.False(string.IsNullOrEmpty(Convert.ToString(salida[1])));
        }

        [Fact]
        public void AS_ApplyUpdates_Y_AS_GetRecords_DevuelvenLasFilas()
        {
            Login();
            Aplicar("uno", "dos", "tres");
            int registros;
            // Rows come back joined with "\n" in the order they were applied. The server applies
            // Take only when Count >= 0, so -1 returns all three rows and 2 returns the first two.
            Assert.Equal("uno\ndos\ntres", Registros(-1, out registros));
            Assert.Equal(3, registros);
            Assert.Equal("uno\ndos", Registros(2, out registros));
            Assert.Equal(2, registros);
        }

        [Fact]
        public void AS_GetRecords_ConvierteParametros_Y_AS_Execute_AgregaFila()
        {
            Login();
            object parametros = "";
            // AS_Execute creates the provider if needed and stores the command text as a row, so
            // "select 1" is the only row read back.
            kgncpusu.AS_Execute(proveedor, "select 1", ref parametros, ref ownerData);
            parametros = DBNull.Value;
            int registros;
            Assert.Equal("select 1", kgncpusu.AS_GetRecords(proveedor, -1, out registros, 0, null, ref parametros, ref ownerData));
            Assert.Equal(1, registros);
            // Params went in as DBNull.Value and comes back as an empty string.
            Assert.Equal("", parametros);
        }

        [Fact]
        public void AS_GetProviderNames_GetParams_RowRequest_DataRequest()
        {
            Login();
            Aplicar("uno", "dos");
            // Names come back comma-joined, and Contains is used because other tests' providers
            // share the same table.
            Assert.Contains(proveedor, ((string)kgncpusu.AS_GetProviderNames()).Split(','));
            Assert.Equal(2, kgncpusu.AS_GetParams(proveedor, ref ownerData));
            Assert.Equal("fila", kgncpusu.AS_RowRequest(proveedor, "fila", 1, ref ownerData));
            Assert.Equal("a,b", kgncpusu.AS_DataRequest(proveedor, new object[] { "a", "b" }));
            // DBNull.Value passed as Data comes back as an empty string.
            Assert.Equal("", kgncpusu.AS_DataRequest(proveedor, DBNull.Value));
        }

        [Fact]
        public void Generic_GenerarRMT_BuscarPathProgramaArreglo()
        {
            Login();
            object salida;
            // DBNull.Value reaches the server as a one-element array holding "", so the echo count
            // is 1.
            Assert.Equal(1, kgncpusu.Generic(DBNull.Value, out salida));
            Assert.Equal(new object[] { "" }, salida);
            Assert.Equal(2, kgncpusu.Generic(new object[] { "a", 1 }, out salida));
            Assert.Equal(new object[] { "a", 1 }, salida);
            Assert.Equal(3, kgncpusu.GenerarRMT(new object[] { "a", "b", "c" }));
            kgncpusu.BuscarPathProgramaArreglo(new object[] { "K_pCpu" }, "", "U", "ana", out salida);
            Assert.Equal(new object[] { "K_pCpu" }, salida);
        }

        [Fact]
        public void EjecutarSQL_Procesar_Progreso()
        {
            Login();
            object salida;
            string error;
            Assert.Equal(2, kgncpusu.EjecutarSQL(new object[] { "select", 1 }, out salida, out error));
            Assert.Equal(new object[] { "select", 1 }, salida);
            Assert.Equal("", error);
            Assert.Equal(1, kgncpusu.Procesar(new object[] { "p" }, out salida, out error));
            Assert.Equal(new object[] { "p" }, salida);
            Assert.Equal(1, kgncpusu.Progreso(new object[] { "q" }, out salida, out error));
            Assert.Equal(new object[] { "q" }, salida);
        }

        [Fact]
        public void BuscarFechaServidor_ActualizarSalidas_AsignaEmpresa()
        {
            Login();
            // The server runs on the same machine, so its clock should fall within a minute of the
            // test's.
            Assert.InRange(kgncpusu.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            TextWriter consola = Console.Out;
            StringWriter salida = new StringWriter();
            Console.SetOut(salida);
            try
            {
                kgncpusu.ActualizarSalidas("P01");
                kgncpusu.AsignaEmpresa(new object[] { "E01" });
            }
            finally
            {
                Console.SetOut(consola);
            }
            Assert.Contains("ActualizarSalidas(P01)", salida.ToString());
            Assert.Contains("AsignaEmpresa({E01})", salida.ToString());
        }

        [Fact]
        public void FallaDelServidor_LlegaComoCOMException()
        {
            int registros;
            // Before login the server throws a FaultException, which must reach the caller as a
            // COMException with the same message.
            Assert.Equal("Sesion no iniciada", Assert.Throws<COMException>(() => Registros(-1, out registros)).Message);
            Login();
            // After login, reading a provider that never received a row fails with the
            // missing-provider message.
            Assert.Equal("Proveedor no existe: " + proveedor, Assert.Throws<COMException>(() => Registros(-1, out registros)).Message);
        }

        [Fact]
        public void SesionPerdida_ConectaEIniciaSesionDeNuevo()
        {
            Login();
            Aplicar("uno");
            // Restarting the host on the same port drops the session, yet the next call must
            // succeed. The row "uno" survives because the provider table is static.
            host.Abort();
            host = KGnCpusuServer.Program.Iniciar(puerto);
            int registros;
            Assert.Equal("uno", Registros(-1, out registros));

            host.Abort();
            host = KGnCpusuServer.Program.Iniciar(puerto);
            object salida;
            string error;
            // After a second restart, EjecutarSQL must still work and echo its single element.
            Assert.Equal(1, kgncpusu.EjecutarSQL(new object[] { "select" }, out salida, out error));
        }

        [Fact]
        public void ServidorInalcanzable_ProgramLoginDevuelveUnoConElError()
        {
            // Mono conecta ya en Set_Appserver: el servidor se pierde despues de iniciar sesion
            Login();
            // With the server gone, ProgramLogin returns 1 with 0 in datos and a message in error,
            // instead of throwing.
            host.Abort();
            object datos;
            string error;
            Assert.Equal(1, Login("ana", out datos, out error));
            Assert.Equal(0, datos);
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void Dispose_CierraElCanal()
        {
            Login();
            kgncpusu.Dispose();
            // After Dispose the channel is closed, so any further call fails with COMException.
            Assert.Throws<COMException>(() => kgncpusu.BuscarFechaServidor());
        }
    }
}
