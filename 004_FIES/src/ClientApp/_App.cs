/*
 * Holds one static AppStarter reference, shared by the whole client process.
 */
using VC.Common.ClientServer;

namespace ClientApp {
    public static class _App {
        private static AppStarter starter;
    }
}
