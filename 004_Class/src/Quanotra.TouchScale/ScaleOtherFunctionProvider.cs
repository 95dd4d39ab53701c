/*
 * Holds one process-wide IScaleOtherFunctionProvider in a static field. The Instance setter stores
 * it, and both the getter and GetInstance return it, which is null until something assigns it.
 */
namespace Quanotra.TouchScale
{
	/// <summary>
	/// 秤功能的提供者；在具体的秤应用程序里面，必须为这个类的 Instance 赋值
	/// </summary>
	public class ScaleOtherFunctionProvider
	{
		static private IScaleOtherFunctionProvider instance;
		/// <summary>
		/// 全局唯一秤功能的实例，需要在程序启动时主动设置这个属性。
		/// </summary>
		static public IScaleOtherFunctionProvider Instance
		{
			set
			{
				instance = value;
			}
			get
			{
				return instance;
			}
		}

		static public IScaleOtherFunctionProvider GetInstance()
		{
			return instance;
		}
	}
}
