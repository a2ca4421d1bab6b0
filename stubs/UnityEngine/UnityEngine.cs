// Stand-in for Unity's engine assembly (UnityEngine.dll), which no package serves here.
// The library only imports the namespace and calls nothing from it, so it is declared empty.
namespace UnityEngine
{
}
