using UnityEngine;



public class Wars_SceneElements : MonoBehaviour {

	[System.Serializable]
	public class ELEMENT {
		public GUITexture texture;
		public int type;											// 3 = select button
		public int button;
	}

	public GUITexture blackScreen;
	public ELEMENT[] elements;
	public Vector3[] lastPos;										// last position of each pointer ID, the mouse is 0
	int[] overElement, downElement;									// element each pointer is over / has pressed, -1 = none



	public void InitializationElements (bool show) {
		lastPos = new Vector3[1];
		overElement = new int[] { -1 };
		downElement = new int[] { -1 };
		for (int i = 0; i < elements.Length; i++) {
			elements[i].texture.gameObject.SetActive(show);
		}
	}

	public void MousePositionCheck (int mouseID, Vector3 position) {
		overElement[mouseID] = -1;
		for (int i = 0; i < elements.Length; i++) {
			if (elements[i].texture.gameObject.activeSelf && elements[i].texture.HitTest(position)) {
				overElement[mouseID] = i;
				break;
			}
		}
		lastPos[mouseID] = position;								// the drag compares with this before the next check
	}

	public void MouseDownCheck (int mouseID) {
		downElement[mouseID] = overElement[mouseID];
	}

	public void MouseUpAsButtonCheck (int mouseID) {
		int i = downElement[mouseID];
		downElement[mouseID] = -1;
		if (i != -1 && i == overElement[mouseID]) {					// released over the element it pressed
			MouseButtonUpAsButton(mouseID, elements[i].type, elements[i].button);
		}
	}

	public virtual void MouseButtonUpAsButton (int mouseID, int type, int button) {
	}
}
