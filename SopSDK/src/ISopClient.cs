using System.Security.Cryptography.X509Certificates;
using SopSDK.Response;


namespace SopSDK
{
    /// <summary>
    /// SOP实例接口
    /// </summary>
    public interface ISopClient
    {
        /// <summary>
        /// 执行公开API请求
        /// </summary>
        /// <typeparam name="T">领域对象</typeparam>
        /// <param name="request">具体的Request</param>
        /// <returns></returns>
        T Execute<T>(SopRequest<T> request) where T : SopResponse;
    }
}
