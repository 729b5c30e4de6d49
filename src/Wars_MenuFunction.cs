/*
 * Holds the icon-slot type and shows or hides all of one nation's tech-tree icons in a single
 * call.
 */
using UnityEngine;



public class Wars_MenuFunction : MonoBehaviour {

	[System.Serializable]
	public class ITEMSLOT {
		public GUITexture icon;
	}



	public void LoadTechTreeIcons (ITEMSLOT[] icons, bool load) {
		for (int i = 0; i < icons.Length; i++) {
			icons[i].icon.gameObject.SetActive(load);					// show when load, hide when not
		}
	}
}
