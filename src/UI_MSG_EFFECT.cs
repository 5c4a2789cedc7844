/*
 * Pops a UI element in on enable: it starts at zero scale, then its height shrinks from double to
 * normal over about half a second.
 */
using UnityEngine;

public class UI_MSG_EFFECT : MonoBehaviour 
{
float height;
int start;
void OnEnable()
{
start = 1;
height = 2;
this.gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
}

void LateUpdate()
{

if (start == 1)
{
this.gameObject.transform.localScale = new Vector3(1f, height, 1f);
if (height > 1)
{
height -= Time.deltaTime * 2;
if (height < 1.01f)
{
height = 1;
start = 0;
this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

}
}
}

}
}
