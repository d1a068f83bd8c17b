/*
 * True when Unity reports any reachability, through carrier data or a local network.
 */
using UnityEngine;

namespace CYRETIX {
	public static class ConnectionMGR {
		public static bool HasInternet {
			get { return Application.internetReachability != NetworkReachability.NotReachable; }
		}
	}
}
