using UnityEngine;
using UnityEngine.UI;

public class SelectAd : MonoBehaviour {

	// Propaganda Image
	private Image propaganda;

	// Images selection
	public Sprite imagem1;
	public Sprite imagem2;
	public Sprite imagem3;

	// Use this for initialization
	void Start () {
		// Requires an Image on this object, or the next line throws.
		propaganda = GetComponent<Image> ();

		propaganda.sprite = imagem1;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
