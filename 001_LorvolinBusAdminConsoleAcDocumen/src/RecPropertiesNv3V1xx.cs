/*
 * Chains the NV300 version classes so that each inherits every key of V1.0x unchanged. None of the
 * seven adds or overrides anything, so all behave like RecPropertiesNv3V10x.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	// NV300 の版ごとのプロパティ（V1.1x～V1.7x）。PropEditorNV が版で選ぶ。
	// 各版は前の版のキーをそのまま引き継ぐ。
	public class RecPropertiesNv3V11x : RecPropertiesNv3V10x { }
	public class RecPropertiesNv3V12x : RecPropertiesNv3V11x { }
	public class RecPropertiesNv3V13x : RecPropertiesNv3V12x { }
	public class RecPropertiesNv3V14x : RecPropertiesNv3V13x { }
	public class RecPropertiesNv3V15x : RecPropertiesNv3V14x { }
	public class RecPropertiesNv3V16x : RecPropertiesNv3V15x { }
	public class RecPropertiesNv3V17x : RecPropertiesNv3V16x { }
}
