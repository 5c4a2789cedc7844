using UnityEngine;

public class POS_ : MonoBehaviour
{
    public GameObject PARENT;
	
	// Start is called before the first frame update
    void Start()    
    {
        SetParent(PARENT);
    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.localPosition = new Vector3(-0.1f, -0.1f, 0f);
        this.gameObject.transform.localScale = new Vector3(-0.85f, 0.87f, 0.85f);
        this.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(-244.2f, -97.4f, 29.31f));
    }
    public void SetParent(GameObject newParent)
    {
        this.gameObject.transform.parent = PARENT.transform;
    }
}
