// Stand-ins for DOTween (DG.Tweening) and TextMesh Pro (TMPro): the scripts only name these
// namespaces in `using`, so each is empty. They are compiled together with src/, since an empty
// namespace in another assembly does not exist for `using`.
namespace DG.Tweening
{
}

namespace TMPro
{
}
