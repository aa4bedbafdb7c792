/*
 * Wraps an Android analytics library's static Java classes so that game code can call them from C#
 * through one lazily created instance. Each method forwards its arguments to the static Java
 * method of the same name. The init and session calls first fetch the current Unity activity,
 * because those Java methods take it as their first argument. The Java class handles are created
 * with the instance and released by Dispose, which also clears the instance so that the next
 * access builds a new one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FlurryAgent : IDisposable {

		private static FlurryAgent _instance;

		public static FlurryAgent Instance {

				get {

						// The instance is created on first access, and again after Dispose has
						// cleared it.
						if(_instance == null){

							_instance = new FlurryAgent();
						}
						return _instance;
				}
		}
	
		/// <summary>
		/// Both handles are made when the instance is constructed and are shared by every call
		/// until Dispose.
		/// </summary>
		AndroidJavaClass cls_FlurryAgent = new AndroidJavaClass ("com.flurry.android.FlurryAgent");

		AndroidJavaClass cls_FlurryAds = new AndroidJavaClass ("com.flurry.android.FlurryAds");

				public void init (string apiKey)
		{
				// The activity handle is disposed after each call, so it is fetched fresh every
				// time.
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
						{
								cls_FlurryAgent.CallStatic ("init",new object[]{jo, apiKey});
						}
				}
		}

		public void enableTestAds (bool val)
		{
				cls_FlurryAds.CallStatic ("enableTestAds",new object[]{val});
		}

		public void onStartSession ()
		{
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
						{
								cls_FlurryAgent.CallStatic ("onStartSession",new object[]{ jo });
						}
				}
		}

		public void onEndSession ()
		{
				using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
						{
								cls_FlurryAgent.CallStatic ("onEndSession",new object[]{ jo });
						}
				}
		}

		public void logEvent (string eventId)
		{
				cls_FlurryAgent.CallStatic ("logEvent",new object[]{eventId});
		}

		public void setContinueSessionMillis(long milliseconds)
		{
				cls_FlurryAgent.CallStatic ("setContinueSessionMillis",new object[]{milliseconds});
		}

		public void onError(string errorId,string message,string errorClass)
		{
				cls_FlurryAgent.CallStatic ("onError",new object[]{ errorId,message,errorClass });
		}
		
		public void onPageView()
		{
				cls_FlurryAgent.CallStatic ("onPageView");
		}
		
		public void setLogEnabled(bool enabled)
		{
				cls_FlurryAgent.CallStatic ("setLogEnabled",new object[]{ enabled });
		}

		public void setUserID(string userId)
		{
				cls_FlurryAgent.CallStatic ("setUserID",new object[]{ userId });
		}

		public void setAge(int age)
		{
				cls_FlurryAgent.CallStatic ("setAge",new object[]{ age });
		}

		public void setReportLocation(bool reportLocation)
		{
				cls_FlurryAgent.CallStatic ("setReportLocation",new object[]{ reportLocation });
		}

		public void logEvent (string eventId, Dictionary<string,string> parameters)
		{
				using (AndroidJavaObject jsonMap = new AndroidJavaObject ("java.util.HashMap")) {
						// The put method ID is looked up once and reused for every pair. Each key
						// and value is wrapped as a java.lang.String and disposed after it is
						// added, while the HashMap lives until the final logEvent call has used
						// it.
						IntPtr method_Put = AndroidJNIHelper.GetMethodID (jsonMap.GetRawClass (), "put",
             		"(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

						object[] args = new object[2];
						foreach (KeyValuePair<string, string> kvp in parameters) {
								using (AndroidJavaObject k = new AndroidJavaObject ("java.lang.String", kvp.Key))
								using (AndroidJavaObject v = new AndroidJavaObject ("java.lang.String", kvp.Value)) {
										args [0] = k;
										args [1] = v;
										AndroidJNI.CallObjectMethod (jsonMap.GetRawObject (), method_Put, AndroidJNIHelper.CreateJNIArgArray (args));


								}
						}
						
								cls_FlurryAgent.CallStatic ("logEvent",new object[]{ eventId,  jsonMap});

				}
				
		}

		public void Dispose ()
		{
				cls_FlurryAgent.Dispose();
				cls_FlurryAds.Dispose();
				_instance = null;
		}

}
