using UnityEngine;

/// <summary>
/// Runs every frame and sets the sprite from checkTransplant flags; the first true flag in the
/// order 2, 3, 4, 5 wins. If no flag is set the sprite is left as it is.
/// </summary>
public class Change_Sprite : MonoBehaviour {

	public Sprite tr2, tr3, tr4, tr5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//bao luu tru cac gia tri bien vao. Luu sprite vao bien
		SetActive_Sprite();
	}
	
	void SetActive_Sprite()
	{
		//neu name object la TR2 thi lay ve component checkTransplant
		if (this.name == "TR2")
		{
			//Neu bool transplant = true thi gan sprite vao
			if (checkTransplant.b_train2_2)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr2;
			}
			else if (checkTransplant.b_train2_3)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr3;
			}
			else if (checkTransplant.b_train2_4)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr4;
			}
			else if (checkTransplant.b_train2_5)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr5;
			}
		}
		if (this.name == "TR3")
		{
			if (checkTransplant.b_train3_2)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr2;
			}
			else if (checkTransplant.b_train3_3)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr3;
			}
			else if (checkTransplant.b_train3_4)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr4;
			}
			else if (checkTransplant.b_train3_5)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr5;
			}
		}
		if (this.name == "TR4")
		{
			if (checkTransplant.b_train4_2)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr2;
			}
			else if (checkTransplant.b_train4_3)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr3;
			}
			else if (checkTransplant.b_train4_4)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr4;
			}
			else if (checkTransplant.b_train4_5)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = tr5;
			}
		}
	}
}
