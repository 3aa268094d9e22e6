/*
 * Sets up the home scene on Start: store events, in-app billing, the remote app config update, and
 * then the navigation controller.
 */
using UnityEngine;

public class HomeInitializer : MonoBehaviour {
    public StoreEventController StoreEventController;
    public OpenIabInitializer OpenIabInitializer;
    public AppConfigUpdater AppConfigUpdater;
    public NavigationController NavigationController;

    void Start () {
        StoreEventController.Initialize();
        OpenIabInitializer.Initialize();
        AppConfigUpdater.UpdateConfig();
        // Navigation runs last, after store and config setup have been started.
        NavigationController.Initialize();
    }
}
