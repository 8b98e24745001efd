namespace FarPoint.Win.Spread { class _S{} }
namespace FarPoint.Win.Spread.CellType { class _S{} }
namespace FarPoint.Win.Spread.UndoRedo { class _S{} }
namespace FarPoint.Win { class _S{} }
namespace FarPoint.Excel { class _S{} }
