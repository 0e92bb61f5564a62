// Stand-in for Unity's Android Java bridge: a plain Android device with no other apps installed
// (a test may install one in Host.installedPackages). The Java rate-us dialog is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		object value;

		public AndroidJavaObject(string className, params object[] args) {
			value = className;
		}

		AndroidJavaObject(object value, bool wrap) {
			this.value = value;
		}

		public T Call<T>(string methodName, params object[] args) {
			switch (methodName) {
			case "getPackageManager":
				return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
			case "getInstalledPackages":
				return (T)(object)new AndroidJavaObject(new List<string>(Host.installedPackages), true);
			case "size":
				return (T)(object)((List<string>)value).Count;
			case "get":
				return (T)(object)new AndroidJavaObject((object)((List<string>)value)[(int)args[0]], true);
			case "RateUsDialog":
				Host.Show("Java RateUsDialog " + string.Join(" | ", args));
				return (T)(object)string.Empty;
			}
			throw new InvalidOperationException("java.lang.NoSuchMethodError: " + methodName);
		}

		// A package's packageName.
		public T Get<T>(string fieldName) {
			return (T)value;
		}

		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}
	}
}
