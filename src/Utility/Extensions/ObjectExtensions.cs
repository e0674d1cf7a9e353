using System;

namespace solbeBex.Utility.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value at the property path: dots walk nested properties, and an empty path gives
        /// the object itself.
        /// </summary>
        public static object GetProperty(this object obj, string path)
        {
            foreach (var name in path.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (obj == null) return null;
                obj = obj.GetType().GetProperty(name).GetValue(obj, null);
            }
            return obj;
        }

        /// <summary>
        /// Sets the property at the end of the path on the object that the rest of the path gives.
        /// </summary>
        public static void SetProperty(this object obj, string path, object value)
        {
            var dot = path.LastIndexOf('.');
            var target = obj.GetProperty(path.Substring(0, Math.Max(dot, 0)));
            target.GetType().GetProperty(path.Substring(dot + 1)).SetValue(target, value, null);
        }
    }
}
