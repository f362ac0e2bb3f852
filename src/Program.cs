/*
 * Builds a SIMSLogin from the first two arguments, prints its fields, and exits 0 only when
 * LoginIN is true.
 */
using System;

namespace SIMSLookupSpeedTest
{
   internal class Program
   {
      private static int Main(string[] args)
      {
          SIMSLogin login = new SIMSLogin(args[0], args[1]);
          Console.WriteLine("LoginIN=" + login.LoginIN + " ISIG=" + login.ISIG + " Return=" + login.Return);
          return login.LoginIN ? 0 : 1;
      }
   }
}
