// Stand-in for the ad networks' SDKs (banner, interstitial, square, pop-up and video ads): a request
// is filled with a blank placeholder ad after a short load; a full-screen ad shows for a few
// seconds and then closes by itself. Nothing is drawn; what would show is printed.
using UnityEngine;

namespace AdNetworks
{
	public class AdSlot
	{
		public static float LoadSeconds = 0.5f;
		public static float ShowSeconds = 2f;
		static int s_Served;

		public readonly string Network;
		public readonly string Kind;
		public Texture2D Image;
		public string ClickURL;
		public bool IsLoaded;
		public bool IsShowing;
		bool m_Requested;
		float m_ReadyAt;
		float m_ClosesAt;

		public AdSlot(string network, string kind)
		{
			Network = network;
			Kind = kind;
		}

		public void Request()
		{
			m_Requested = true;
			m_ReadyAt = Time.time + LoadSeconds;
			Debug.Log("[" + Network + "] requesting a " + Kind + " ad");
		}

		/// <summary>True once, when the requested ad has arrived.</summary>
		public bool PollLoaded()
		{
			if (!m_Requested || Time.time < m_ReadyAt) return false;
			m_Requested = false;
			IsLoaded = true;
			s_Served++;
			Image = new Texture2D(250, 250);
			Image.name = Network + "_" + Kind + "_" + s_Served;
			ClickURL = "https://" + Network + ".ads.localhost/click/" + s_Served;
			return true;
		}

		/// <summary>A full-screen ad: shown once, then gone.</summary>
		public void Show()
		{
			IsLoaded = false;
			IsShowing = true;
			m_ClosesAt = Time.time + ShowSeconds;
			Debug.Log("[" + Network + "] showing " + Kind + " ad " + Image.name);
		}

		/// <summary>True once, when the shown full-screen ad has closed.</summary>
		public bool PollClosed()
		{
			if (!IsShowing || Time.time < m_ClosesAt) return false;
			IsShowing = false;
			Debug.Log("[" + Network + "] " + Kind + " ad closed");
			return true;
		}

		public void SetBanner(bool visible, bool top)
		{
			IsShowing = visible;
			Debug.Log("[" + Network + "] banner " + (visible ? "shown at the " + (top ? "top" : "bottom") : "hidden"));
		}
	}
}
