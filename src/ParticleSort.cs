using UnityEngine;

public class ParticleSort : MonoBehaviour {


	public int Order;
	public string LayerName = string.Empty;
	// Use this for initialization
	void Start () {
		// Applied once at start; changing the fields afterwards does not re-sort.
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = LayerName;
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = Order;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
