/*
 * Adds two certificate files, read relative to the working directory, to the machine-wide trusted
 * publisher store.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace InstallCert
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                //install the certificate to system level
                X509Store store = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);

                store.Open(OpenFlags.ReadWrite);

                // Each add has its own try, so a missing file or failed add is silently skipped
                // without affecting the other.
                try
                {
                    X509Certificate2 userCert1 = new X509Certificate2("Intel_Wireless_Display_AddTrust.cer");
                    store.Add(userCert1);
                }
                catch(Exception)
                {}

                try
                {
                    X509Certificate2 userCert2 = new X509Certificate2("Intel_Wireless_Display.cer");
                    store.Add(userCert2);
                }
                catch(Exception)
                {}

                store.Close();
            }
            catch (Exception)
            {
                // Only store creation, opening or closing can reach here, because both adds
                // swallow their own errors.
                Environment.ExitCode = 1;
            }
        }
    }
}
