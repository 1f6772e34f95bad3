// Stand-in for SWS's splineMove, which isn't rebuilt: the component each cup carries. Enabling it
// is what sets a cup moving along its path; with no renderer, the enabling is what shows.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
    }
}

// Stand-in for DOTween: level_selection.cs names its namespace and uses nothing in it.
namespace DG.Tweening
{
}
