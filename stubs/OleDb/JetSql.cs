// 替代 Jet 4.0 的 SQL 方言：把程序里写的 Jet SQL 改写成 SQLite 能执行的同义语句（System.Data.OleDb 替身的一部分）
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        const RegexOptions ic = RegexOptions.IgnoreCase;

        //改写一条语句；shu 返回其中 ? 参数的个数（字符串常量里的不算）
        public static string rewrite(string sql, out int shu)
        {
            List<string> lits = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m => { lits.Add(m.Value); return "\u0001" + (lits.Count - 1) + "\u0002"; });
            s = Regex.Replace(s, @"\bdelete\s+\*\s+from\b", "delete from", ic);
            Match top = Regex.Match(s, @"^\s*select\s+top\s+(\d+)\s", ic);
            if (top.Success) s = "select " + s.Substring(top.Length).Trim().TrimEnd(';') + " limit " + top.Groups[1].Value;
            s = call(s, "isnull", a => "((" + a + ") is null)");
            // The argument is dropped, and SQLite's random() gives a 64-bit integer, whereas Jet's
            // Rnd gives a number from 0 up to 1.
            s = call(s, "rnd", a => "random()");
            s = Regex.Replace(s, @"\blen\s*\(", "length(", ic);
            s = Regex.Replace(s, @"(?<![\w\[""$.])\d+[a-z_]\w*", m => "\"" + m.Value + "\"", ic);   //131tgx 这类数字开头的表名
            s = Regex.Replace(s, @"\+(?=\s*(\u0001|iif\s*\(|trim\s*\())|(?<=\u0002\s*)\+", "||", ic);  //字符串的 + 连接
            s = Regex.Replace(s, @"@\w+", "?");
            //VALUES 里 Jet 认不出的裸名字也是参数
            s = Regex.Replace(s, @"(\bvalues\s*\()([^()]*)\)", m => m.Groups[1].Value + string.Join(",", Array.ConvertAll(m.Groups[2].Value.Split(','),
                v => Regex.IsMatch(v, @"^\s*[^\W\d]\w*\s*$") && !Regex.IsMatch(v, @"^\s*(null|true|false)\s*$", ic) ? "?" : v)) + ")", ic);
            shu = 0;
            foreach (char c in s) if (c == '?') shu++;
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value)]);
        }

        //把 name(...) 整个换成 f(括号里的内容)
        static string call(string s, string name, Func<string, string> f)
        {
            Match m;
            while ((m = Regex.Match(s, @"\b" + name + @"\s*\(", ic)).Success)
            {
                int i = m.Index + m.Length, d = 1, j = i;
                for (; j < s.Length && d > 0; j++) d += s[j] == '(' ? 1 : s[j] == ')' ? -1 : 0;
                s = s.Substring(0, m.Index) + f(s.Substring(i, j - 1 - i)) + s.Substring(j);
            }
            return s;
        }
    }
}
