namespace Quanotra.TouchScale {
 public class ScaleFunctionsProvider {
  private static IScaleFunctions instance;
  public static IScaleFunctions Instance {
   get {
    return instance;
   }
   set {
    instance = value;
   }
  }
  public static IScaleFunctions GetInstance() {
   if (instance == null) {
    Instance = new ScaleFunctions();
   }
   return instance;
  }
 }
}
