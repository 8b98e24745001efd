using EasyPay.Model;
using EasyPay.View;

namespace EasyPay.Controller
{
    /// <summary>
    /// What a page holds to run its model: the page sets DataModel, then hands its Hash to one of
    /// the operations.
    /// </summary>
    public interface IController
    {
        IModel DataModel { get; set; }
        void Create(object obj);
        void Update(object obj);
        void Save(object obj);
        void Load(object obj);
        void Delete(object obj);
    }

    /// <summary>
    /// The controller of the pages. Each operation runs the same operation of the model with the
    /// page's Hash. After a Load that succeeded the page renders the Hash (RenderView); after any
    /// other operation, or a Load that did not succeed, the page is told the model's message,
    /// exception text, result and error code (Notify). A Load that the page makes while it renders
    /// (to read data for that render) does not render again.
    /// </summary>
    public class C_Default : IController
    {
        private readonly IView view;
        private bool rendering;

        public C_Default(IView view)
        {
            this.view = view;
        }

        public IModel DataModel { get; set; }

        public void Create(object obj)
        {
            DataModel.Create(obj);
            Notify();
        }

        public void Update(object obj)
        {
            DataModel.Update(obj);
            Notify();
        }

        public void Save(object obj)
        {
            DataModel.Save(obj);
            Notify();
        }

        public void Delete(object obj)
        {
            DataModel.Delete(obj);
            Notify();
        }

        public void Load(object obj)
        {
            DataModel.Load(obj);
            if (DataModel.ResultType == Enums.Result.Success)
            {
                if (view != null && !rendering)
                {
                    rendering = true;
                    try
                    {
                        view.RenderView(obj);
                    }
                    finally
                    {
                        rendering = false;
                    }
                }
            }
            else
            {
                Notify();
            }
        }

        private void Notify()
        {
            if (view != null)
                view.Notify(DataModel.Message, DataModel.ExceptionMsg, DataModel.ResultType, DataModel.ErrorCode);
        }
    }
}
