// Stand-in for NGUI's UIDragPanelContents.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
}
