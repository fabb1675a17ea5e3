/*
 * Holds arrays of game objects, sprite atlases and textures assigned in the inspector, as
 * serialized references.
 */
using UnityEngine;
using UnityEngine.U2D;

namespace Dorretix
{
    public class DummySceneObjectReferences : MonoBehaviour
    {
        public GameObject[] m_References;
        public SpriteAtlas[] m_AtlasReferences;
        public Texture[] m_TextureReferences;
    }
}
