/*
 * Pops a UI element in on enable: it starts at zero scale, then its height shrinks from double to
 * normal over about half a second.
 */
using UnityEngine;

public class UI_MSG_EFFECT : MonoBehaviour 
{
float x;
int start;
void OnEnable()
{
start = 1;
x = 2;
this.gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
}

void LateUpdate()
{

if (start == 1)
{
this.gameObject.transform.localScale = new Vector3(1f, x, 1f);
if (x > 1)
{
x -= Time.deltaTime * 2;
if (x < 1.01f)
{
x = 1;
start = 0;
this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

}
}
}

}
}
