// Stand-in for the camera image effects (BlurOptimized, CC_Vintage, CC_HueSaturationValue, UBSimplesNoisePE): plain
// components with `enabled`; no renderer is rebuilt.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : MonoBehaviour { }
}

public class CC_Vintage : MonoBehaviour { }
public class CC_HueSaturationValue : MonoBehaviour { }
public class UBSimplesNoisePE : MonoBehaviour { }
