/*
 * Bridges Unity code and a Java MainActivity class on Android through raw JNI calls. Static method
 * IDs are looked up by inicalizePointers, which Start calls and each public static wrapper calls
 * again while the isPluginInicialized flag is still false. Each wrapper logs and, off Android,
 * does nothing else. On Android it attaches the current thread, packs its arguments as Java
 * strings and calls one static void Java method. ProcessMessageFromJava goes the other way: it
 * takes a string message and acts on it, writing the rate answers into c_store and saving them.
 */
using UnityEngine;
using System;

public class PluginMessageReciever : MonoBehaviour {

    /// <summary>
    /// Set only after a successful thread attach on Android, so on other platforms it stays false
    /// and the lookup is retried, and logged, on each call to inicalizePointers.
    /// </summary>
    private static bool isPluginInicialized;
    /// <summary>
    /// JNI handles to the Java class and its static methods; they stay zero until inicalizePointers
    /// succeeds and are shared by the static wrappers below.
    /// </summary>
    private static IntPtr mainActivityClassID;
    private static IntPtr openMoreGamesMethodID;
    private static IntPtr showInterstitialMethodID;
    private static IntPtr showBannerMethodID;
    private static IntPtr hideBannerMethodID;
    private static IntPtr exitQueryMethodID;
    private static IntPtr resetQueryMethodID;
    private static IntPtr showRateMethodID;
    private static IntPtr increaseRateSequenceMethodID;
    private static IntPtr callFlurryEventMethodID;  
  
   
    /// <summary>
    /// Matches the whole message string exactly; unknown messages and the reset and web-window
    /// messages change nothing and only reach the log line at the end, which every message reaches.
    /// </summary>
    public void ProcessMessageFromJava(string message)
    {
        if (message == "NeedExitProgram")
        {
            Application.Quit();
        }
        else
        {
            if (message == "NeedResetStatistic")
            {
            }
            else
            {
                if (message == "WebWindowClosed")
                {
                }
                else
                {
                    if (message == "RateOk")
                    {
                        // An OK answer sets the stored rate to 1000 and saves it, whereas a cancel
                        // adds one, so a stored 3 becomes 4 before saving.
                        c_store.sStore.rate = 1000;
                        c_store.fSave();

                        Debug.Log("Rate success");
                    }
                    else if (message == "RateCancel")
                    {
                        c_store.sStore.rate++;
                        c_store.fSave();

                        Debug.Log("Rate canceled");
                    }
                }
            }
        }

        Debug.Log("Message from java recieved: " + message);
    }    

    /// <summary>
    /// Resolves the class and all nine static method IDs in one pass; each JNI signature string
    /// must match its Java declaration exactly: one String parameter each, except showBanner, which
    /// takes two.
    /// </summary>
    private static void inicalizePointers()
    {
        if (!isPluginInicialized)
        {
            // This log runs before the platform check, so it appears even when nothing is
            // resolved.
            Debug.Log("Pointers to classes inicialized");

            if (Application.platform == RuntimePlatform.Android)
            {
                // A zero return means the thread is attached; on any other value nothing is
                // resolved and the flag stays false, so the next wrapper call retries.
                if (AndroidJNI.AttachCurrentThread() == 0)
                {
                    isPluginInicialized = true;
                    mainActivityClassID = AndroidJNI.FindClass("com.dortador.webplugin.MainActivity");
                    openMoreGamesMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "openMoreGamesWindow", "(Ljava/lang/String;)V");
                    showBannerMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "showBanner", "(Ljava/lang/String;Ljava/lang/String;)V");
                    hideBannerMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "hideBanner", "(Ljava/lang/String;)V");
                    showInterstitialMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "showInterstitial", "(Ljava/lang/String;)V");
                    exitQueryMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "showExitQuery", "(Ljava/lang/String;)V");
                    resetQueryMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "promptForStatisticReset", "(Ljava/lang/String;)V");
                    showRateMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "showRateQuery", "(Ljava/lang/String;)V");
                    increaseRateSequenceMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "increaseRateStatistic", "(Ljava/lang/String;)V");
                    callFlurryEventMethodID = AndroidJNI.GetStaticMethodID(mainActivityClassID, "callFlurryEvent", "(Ljava/lang/String;)V");
                }
            }
        }
    }

    public static void logEventInFlurry(string eventName)
    {
        Debug.Log("Try log flurry event");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }

            // JNI calls need the calling thread attached, so each wrapper attaches before its
            // call; a nonzero result skips the Java call without raising any error.
            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                // The event name becomes a new Java string and is passed as the single object
                // argument of callFlurryEvent.
                jniargs[0].l = AndroidJNI.NewStringUTF(eventName);

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, callFlurryEventMethodID, jniargs);
            }
        }
    }

    public static void askUserAboutRateGame()
    {
        Debug.Log("Try show rate dialog");
        
        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }       

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                // The dialog wrappers send the system language enum name, for example "English",
                // as the only argument.
                jniargs[0].l = AndroidJNI.NewStringUTF(Application.systemLanguage.ToString());

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, showRateMethodID, jniargs);
            }
        }
    }    

    public static void userPressOkInRateDialog()
    {
        Debug.Log("Try increase rate secuence");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                jniargs[0].l = AndroidJNI.NewStringUTF(String.Empty);

                // The JNI signature requires one String argument, so String.Empty is sent even
                // though no data is passed.
                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, increaseRateSequenceMethodID, jniargs);
            }
        }
    }

	public static void askUserAboutExit()
    {
        Debug.Log("Try show exit dialog");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {             
                inicalizePointers();
            }

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                jniargs[0].l = AndroidJNI.NewStringUTF(Application.systemLanguage.ToString());

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, exitQueryMethodID, jniargs);
            }
        }
    }

    public static void askUserAboutResetStatistic()
    {
        Debug.Log("Try show reset statistic dialog");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                jniargs[0].l = AndroidJNI.NewStringUTF(Application.systemLanguage.ToString());

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, resetQueryMethodID, jniargs);
            }
        }
    }

    public static void openMoreGamesWindow( string moreGamesUrl )
    {
        Debug.Log("Try open more games window");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }        

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                // The URL is passed through unchanged as the only argument of openMoreGamesWindow.
                jniargs[0].l = AndroidJNI.NewStringUTF(moreGamesUrl);

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, openMoreGamesMethodID, jniargs);
            }
        }
    }
	
	
	/// <summary>
	/// Looks up the class and method afresh on every call, without the cached IDs or the
	/// isPluginInicialized flag, and calls only when both handles are nonzero.
	/// </summary>
	public static void inicializeBurstly()
	{
		Debug.Log("Try inicialize Burstly");

        if (Application.platform == RuntimePlatform.Android)
        {
			if (AndroidJNI.AttachCurrentThread() == 0)
			{
				IntPtr exampleClassID = AndroidJNI.FindClass("com.dortador.webplugin.MainActivity");
				if (exampleClassID.ToInt32() != 0)
				{
					IntPtr methodID = AndroidJNI.GetStaticMethodID(exampleClassID, "inicializeBurstly","(Ljava/lang/String;)V");
					if (methodID.ToInt32() != 0)
					{
						jvalue[] jniargs = new jvalue[1];
						jniargs[0] = new jvalue();
						jniargs[0].l = AndroidJNI.NewStringUTF(String.Empty);

						AndroidJNI.CallStaticVoidMethod(exampleClassID, methodID, jniargs);
					}					
				}			
			}
        }
	}

	
	/// <summary>
	/// Resolves the JNI handles when the component starts, so the wrappers called later find them
	/// set.
	/// </summary>
	public void Start()
	{
		inicalizePointers();
	}

	
	/// <summary>
	/// Enum names are sent to Java as text, so renaming top or bottom changes the string the Java
	/// side receives.
	/// </summary>
	public enum BannerPosition {top, bottom};
	public static void showBanner(int bannerZoneIndex, BannerPosition position)
	{
		Debug.Log("Try show banner (index="+bannerZoneIndex+") at "+position);

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }        

			if (AndroidJNI.AttachCurrentThread() == 0)
			{
				// Argument order follows the two-String signature, position first and zone index
				// second, so showBanner(2, BannerPosition.bottom) sends "bottom" then "2".
				jvalue[] jniargs = new jvalue[2];
				jniargs[0] = new jvalue();
                jniargs[0].l = AndroidJNI.NewStringUTF(position.ToString());

				jniargs[1] = new jvalue();
                jniargs[1].l = AndroidJNI.NewStringUTF(bannerZoneIndex.ToString());

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, showBannerMethodID, jniargs);
			}
        }
	}	

   	public static void hideBanner()
	{
		Debug.Log("Try hide banner");

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }        

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                jniargs[0].l = AndroidJNI.NewStringUTF(String.Empty);

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, hideBannerMethodID, jniargs);
            }
        }
	}

   	public static void showInterstitialScreen(int interstitionalZoneIndex)
	{
		Debug.Log("Try show interstitial screen with zone index "+interstitionalZoneIndex);

        if (Application.platform == RuntimePlatform.Android)
        {
            if (!isPluginInicialized)
            {
                inicalizePointers();
            }      

            if (AndroidJNI.AttachCurrentThread() == 0)
            {
                jvalue[] jniargs = new jvalue[1];
                jniargs[0] = new jvalue();
                // The zone index is sent as decimal text, so index 3 reaches Java as "3".
                jniargs[0].l = AndroidJNI.NewStringUTF(interstitionalZoneIndex.ToString());

                AndroidJNI.CallStaticVoidMethod(mainActivityClassID, showInterstitialMethodID, jniargs);
            }
        }
	}
}
