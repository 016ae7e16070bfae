using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
	/// <summary>
	/// 抽 象 通 知 器</br>  
	/// 我 们 为 什 么 要 继 承 Notifier , 并 且 要 持 有 Facade 的 引 用 呢 ？
    ///  因 为 通 知 器 是 实 际 进 行 通 知 操 作 的 类 ， 所 以 它 是 程 序 中 要 进 行 通 知 的 类 的 父 类 。</br>  
	/// 它 的 子 类 需 要 进 行 消 息 传 递 时 ， 也 需 要 和 Facade 打 交 道 ， 
	///	将 通 知 持 有 Facede 对 象 ， 在 子 类 中 可 以 更 加 方 便 的 处 理 消 息 了 。</br></br>  
	/// 注 意 构 造 时 ， 会 将 Facade 的 唯 一 实 例 赋 给 m_facade, 也 即 该 类 的 所 有 子 类 ， 都 将 持 有 同 一 个 Facade 的 引 用
	/// </summary>	
    public class Notifier:INotifier
    {
        /// <summary>
        /// Send a notification  快捷方式
        /// </summary>
        /// <param name="notificationName"></param>
        public virtual void SendNotification(string notificationName)
        {
            // Every overload forwards to the facade captured when this notifier was constructed,
            // so all subclasses send through the same Facade instance.
            m_facade.SendNotification(notificationName);
        }

        /// <summary>
        /// Same as above, with a payload for the receivers.
        /// </summary>
        public virtual void SendNotification(string notificationName, object body)
        {
            m_facade.SendNotification(notificationName, body);
        }

        /// <summary>
        /// Same, with a payload and a type string that receivers can use to tell notifications
        /// apart.
        /// </summary>
        public virtual void SendNotification(string notificationName, object body, string type)
        {
            m_facade.SendNotification(notificationName, body, type);
        }

        /// <summary>
        /// Convenient access to the <see cref="IFacade"/> singleton
        /// </summary>
        protected IFacade Facade { get { return m_facade; } }
        /// <summary>
        /// Local 引用
        /// </summary>
        private IFacade m_facade = PureMVC.Patterns.Facade.Instance;
    }
}
