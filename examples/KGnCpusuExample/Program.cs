/*
 * Connects a KGnCpusu object to the application server named on the command line and logs in with
 * the given user and password. It then sends each argument after the fifth to the named provider
 * as one row, reads every row back and prints them with the server's date. One object is used
 * through both IServiceClient and Midas.IAppServer, in the order Set_Appserver, ProgramLogin, then
 * the provider calls.
 */
using System;
using KGnCpusuBD;

namespace KGnCpusuExample
{
    // Hace lo que hace un cliente COM: KGnCpusu por IServiceClient y Midas.IAppServer
    // Uso: <host:puerto> <servicio> <usuario> <clave> <proveedor> [fila ...]
    public static class Program
    {
        public static int Main(string[] args)
        {
            KGnCpusu kgncpusu = new KGnCpusu();
            IServiceClient cliente = kgncpusu;
            Midas.IAppServer appServer = kgncpusu;
            string proveedor = args[4];

            cliente.Set_Appserver(args[0], args[1]);
            object datos;
            string error;
            int resultado = cliente.ProgramLogin(new object[] { args[2], args[3] }, out datos, out error);
            Console.WriteLine("ProgramLogin: " + resultado);
            // ProgramLogin gives 1 on failure, with the reason in error, and the program then
            // exits with code 1.
            if (resultado == 1)
            {
                Console.WriteLine(error);
                return 1;
            }

            object ownerData = "";
            int errores;
            for (int i = 5; i < args.Length; i++)
            {
                appServer.AS_ApplyUpdates(proveedor, args[i], 0, out errores, ref ownerData);
            }
            object parametros = DBNull.Value;
            int registros;
            // A Count of -1 asks for all rows, and DBNull.Value stands for no parameters.
            object filas = appServer.AS_GetRecords(proveedor, -1, out registros, 0, null, ref parametros, ref ownerData);
            Console.WriteLine("RecsOut: " + registros);
            Console.WriteLine(filas);
            Console.WriteLine("BuscarFechaServidor: " + cliente.BuscarFechaServidor());
            kgncpusu.Dispose();
            return 0;
        }
    }
}
