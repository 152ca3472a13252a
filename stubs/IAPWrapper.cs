// Stand-in for the Microsoft Store in-app purchase (a billing service this machine cannot reach).
// It always answers unpaid and stores no registration ID.
using System;

namespace Syn {
   public static class IAPWrapper {
      public static IntPtr Purchase(string storeID) => IntPtr.Zero;
   }
}
