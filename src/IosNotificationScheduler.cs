#if UNITY_IOS
 
using UnityEngine;
 
public class IosNotificationScheduler {
 
    private static IosNotificationScheduler instance;
 
    public IosNotificationScheduler() {}
 
    public static IosNotificationScheduler Instance {
        get {
            if(instance == null) {
                instance = new IosNotificationScheduler();
            }
            return instance;
        }
    }
 
    public void ScheduleNotification(ScheduledNotification scheduledNotification) {
 
    }
}
#endif
