/*
 * Provides static file helpers: reading a whole file as text, encrypting and decrypting files with
 * DES, and small directory, delete and copy utilities. Every encrypt and decrypt method reads the
 * whole file into memory, derives the same 8-byte key and 8-byte IV from a SHA-1 hash of one fixed
 * string, and runs the bytes through a CryptoStream over a MemoryStream, so EncryptFile output can
 * be read back by any decrypt variant. The single-argument EncryptFile and DecryptFile write to a
 * temporary file named by get_file_tmpname, copy it over the source, then delete it. Most methods
 * report failure through return values (false, the text "NULL" or null), while the two-path
 * EncryptFile lets exceptions reach the caller.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// All members are static and the class holds no fields; the only shared state is the temporary
    /// file on disk that several methods use in the source's directory.
    /// </summary>
    public class FIO
    {
        //读文件
        public static string readfile(string filename, Encoding encoder)
        {
            // When the file is absent the method returns the literal text "true" instead of
            // throwing, so a file whose content is exactly that text reads the same as a missing
            // one.
            if (File.Exists(filename))
            {


                string fileContent = "";
                // Existence was checked just above, so OpenOrCreate acts as a plain open here, and
                // the whole content is decoded with the caller's encoding.
                FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, encoder);
                fileContent = sr.ReadToEnd();
                sr.Close();
                fs.Close();
                return fileContent;
            }
            else
            {
                return "true";
            }
        }

        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="filePath">目标文件路径</param>
        /// <returns>操作状态</returns>
        public static bool EncryptFile(string filePath)
        {
            // Every file in one directory maps to the same temporary name, so two of these
            // operations on files in that directory must not overlap.
            string savePath = get_file_tmpname(filePath);
            // Set only after the ciphertext is fully written to the temp file; the finally block
            // replaces the source only when it is true, so a failure midway leaves the original
            // bytes in place.
            bool encrypted = false;
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
                FileStream fr = File.OpenRead(filePath);//获取要加密的文件
                byte[] buffer = new byte[fr.Length];
                // The length is cast to int, which caps the file size this buffer can hold at
                // int.MaxValue bytes.
                fr.Read(buffer, 0, (int)fr.Length);
                fr.Close();//写入流数组并关闭文件

                // SHA-1 yields 20 bytes: bytes 0 to 7 become the DES key and bytes 8 to 15 the IV,
                // with 16 to 19 unused. Because the input comes from Encoding.Default, the key
                // matches across machines only while that encoding gives the same bytes for this
                // string.
                byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
                SHA1 sha1 = new SHA1Managed();
                byte[] pkb = sha1.ComputeHash(pswbuffer);
                byte[] keys = new byte[8];
                byte[] ivs = new byte[8];
                // For example, pkb[3] becomes keys[3], and in the next loop pkb[11] becomes
                // ivs[3].
                for (int k = 0; k < 8; k++)
                {
                    keys[k] = pkb[k];
                }
                for (int i = 8; i < 16; i++)
                {
                    ivs[i - 8] = pkb[i];
                }

                // All six crypto methods derive key and IV the same way; if one changed, its
                // output could no longer be decrypted by the others.
                des.Key = keys;//密钥
                des.IV = ivs;//初始化向量

                //创建加密和解密对象
                MemoryStream ms = new MemoryStream();
                // DES here uses the provider's defaults, CBC with PKCS7 padding, so ciphertext
                // length is the input rounded up to the next multiple of 8, including one full
                // padding block when already aligned: 13 bytes become 16, and 16 become 24.
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

                cs.Write(buffer, 0, buffer.Length);
                // FlushFinalBlock emits the padded final block; without it the MemoryStream would
                // lack the last 8 bytes of ciphertext.
                cs.FlushFinalBlock();//写入文件

                //open the saveFile to write
                fr = File.Create(savePath);
                //write to file
                foreach (byte b in ms.ToArray())
                {
                    fr.WriteByte(b);
                }
                fr.Close();//close file to save
                cs.Close();
                ms.Close();
                encrypted = true;
                // The finally block still runs after this return and before the caller sees true,
                // copying the temp file over the source.
                return true;
            }
            catch
            {
                // Any exception, including a missing source, ends here as false; the finally block
                // then only tries to delete the temp file.
                return false;
            }
            finally
            {
                // Errors in the copy or delete are swallowed and do not change the value already
                // being returned.
                try
                {
                    // Overwrite is true because the destination is the original file itself.
                    if (encrypted)
                        File.Copy(savePath, filePath, true);
                    File.Delete(savePath);

                }
                catch
                { }
            }
        }
        /// <summary>
        /// Same transformation as the overload above but writes straight to savePath with no temp
        /// file and no try block, so IO and crypto exceptions reach the caller and true is the only
        /// value returned. The source is fully read and closed before savePath is created, so
        /// savePath may equal filePath.
        /// </summary>
        public static bool EncryptFile(string filePath, string savePath)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
            FileStream fr = File.OpenRead(filePath);//获取要加密的文件
            byte[] buffer = new byte[fr.Length];
            fr.Read(buffer, 0, (int)fr.Length);
            fr.Close();//写入流数组并关闭文件

            byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
            SHA1 sha1 = new SHA1Managed();
            byte[] pkb = sha1.ComputeHash(pswbuffer);
            byte[] keys = new byte[8];
            byte[] ivs = new byte[8];
            for (int k = 0; k < 8; k++)
            {
                keys[k] = pkb[k];
            }
            for (int i = 8; i < 16; i++)
            {
                ivs[i - 8] = pkb[i];
            }

            des.Key = keys;//密钥
            des.IV = ivs;//初始化向量

            //创建加密和解密对象
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(buffer, 0, buffer.Length);
            cs.FlushFinalBlock();//写入文件

            //open the saveFile to write
            fr = File.Create(savePath);
            //write to file
            foreach (byte b in ms.ToArray())
            {
                fr.WriteByte(b);
            }
            fr.Close();//close file to save
            cs.Close();
            ms.Close();

            return true;
        }
        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="filePath">目标文件路径</param>
        /// <param name="savePath">保存路径</param>
        /// <returns>操作状态</returns>
        public static bool DecryptFile(string filePath, string savePath)
        {
            // Reverses EncryptFile, writing plaintext directly to savePath; because the source is
            // read and closed first, savePath may be the same path.
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
                FileStream fr = File.OpenRead(filePath);//获取要解密的文件
                byte[] buffer = new byte[fr.Length];
                fr.Read(buffer, 0, (int)fr.Length);
                fr.Close();//写入流数组并关闭文件

                byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
                SHA1 sha1 = new SHA1Managed();
                byte[] pkb = sha1.ComputeHash(pswbuffer);
                byte[] keys = new byte[8];
                byte[] ivs = new byte[8];
                for (int k = 0; k < 8; k++)
                {
                    keys[k] = pkb[k];
                }
                for (int i = 8; i < 16; i++)
                {
                    ivs[i - 8] = pkb[i];
                }

                des.Key = keys;//密钥
                des.IV = ivs;//初始化向量

                //创建加密和解密对象
                MemoryStream ms = new MemoryStream();
                // CreateDecryptor with the same key and IV strips the PKCS7 padding, so 16 bytes
                // of ciphertext from a 13-byte file come back as 13 bytes.
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(buffer, 0, buffer.Length);
                // Input whose length is not a multiple of 8, or that was encrypted under another
                // key, usually throws here on the padding check and is caught below as false.
                cs.FlushFinalBlock();//写入文件

                //open the saveFile to write
                fr = File.Create(savePath);
                //write to file
                foreach (byte b in ms.ToArray())
                {
                    fr.WriteByte(b);
                }
                fr.Close();//close file to save
                cs.Close();
                ms.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="filefullname">目标文件路径</param>
        /// <returns>操作状态</returns>
        public static bool DecryptFile(string filefullname)
        {
            // Mirrors the single-argument EncryptFile: decrypt into the shared temp name, then
            // overwrite the source only when decrypted has been set.
            string savePath = get_file_tmpname(filefullname);
            bool decrypted = false;
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
                FileStream fr = File.OpenRead(filefullname);//获取要解密的文件
                byte[] buffer = new byte[fr.Length];
                fr.Read(buffer, 0, (int)fr.Length);
                fr.Close();//写入流数组并关闭文件

                byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
                SHA1 sha1 = new SHA1Managed();
                byte[] pkb = sha1.ComputeHash(pswbuffer);
                byte[] keys = new byte[8];
                byte[] ivs = new byte[8];
                for (int k = 0; k < 8; k++)
                {
                    keys[k] = pkb[k];
                }
                for (int i = 8; i < 16; i++)
                {
                    ivs[i - 8] = pkb[i];
                }

                des.Key = keys;//密钥
                des.IV = ivs;//初始化向量

                //创建加密和解密对象
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(buffer, 0, buffer.Length);
                cs.FlushFinalBlock();//写入文件

                //open the saveFile to write
                fr = File.Create(savePath);
                //write to file
                foreach (byte b in ms.ToArray())
                {
                    fr.WriteByte(b);
                }
                fr.Close();//close file to save
                cs.Close();
                ms.Close();
                decrypted = true;
                return true;
            }
            catch
            {
                // On failure the finally block deletes any partial temp file, and the encrypted
                // source keeps its original bytes.
                return false;
            }
            finally
            {
                try
                {
                    // Copy happens only after a full, successful decryption, so the source is
                    // never replaced by partial plaintext.
                    if (decrypted)
                        File.Copy(savePath, filefullname, true);
                    File.Delete(savePath);

                }
                catch
                { }
            }
        }
        //解密返回字符串
         public static string DecryptFile2Str(string filefullname)
        {
            string savePath = get_file_tmpname(filefullname);
            try
            {
                // Decrypts entirely in memory; no file is written on this path.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
                FileStream fr = File.OpenRead(filefullname);//获取要解密的文件
                byte[] buffer = new byte[fr.Length];
                fr.Read(buffer, 0, (int)fr.Length);
                fr.Close();//写入流数组并关闭文件

                byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
                SHA1 sha1 = new SHA1Managed();
                byte[] pkb = sha1.ComputeHash(pswbuffer);
                byte[] keys = new byte[8];
                byte[] ivs = new byte[8];
                for (int k = 0; k < 8; k++)
                {
                    keys[k] = pkb[k];
                }
                for (int i = 8; i < 16; i++)
                {
                    ivs[i - 8] = pkb[i];
                }

                des.Key = keys;//密钥
                des.IV = ivs;//初始化向量

                //创建加密和解密对象
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(buffer, 0, buffer.Length);
                cs.FlushFinalBlock();//写入文件

                byte[] outbuffer=ms.ToArray();

                // The plaintext bytes are decoded as UTF-8, so the file must have held UTF-8 text
                // before encryption for characters to round-trip.
                string outstring = Encoding.UTF8.GetString(outbuffer);

                cs.Close();
                ms.Close();

                return outstring;
            }
            catch
            {
                // Failure yields the four-letter text "NULL", not a null reference, so callers
                // compare against that text.
                return "NULL";
            }
        }
        //解密返回二进制流
         public static MemoryStream DecryptFile2Stream(string filefullname)
        {
            string savePath = get_file_tmpname(filefullname);
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();//声明des对象
                FileStream fr = File.OpenRead(filefullname);//获取要解密的文件
                byte[] buffer = new byte[fr.Length];
                fr.Read(buffer, 0, (int)fr.Length);
                fr.Close();//写入流数组并关闭文件

                byte[] pswbuffer = System.Text.Encoding.Default.GetBytes("PLACEHOLDER_KEY");
                SHA1 sha1 = new SHA1Managed();
                byte[] pkb = sha1.ComputeHash(pswbuffer);
                byte[] keys = new byte[8];
                byte[] ivs = new byte[8];
                for (int k = 0; k < 8; k++)
                {
                    keys[k] = pkb[k];
                }
                for (int i = 8; i < 16; i++)
                {
                    ivs[i - 8] = pkb[i];
                }

                des.Key = keys;//密钥
                des.IV = ivs;//初始化向量

                //创建加密和解密对象
                MemoryStream ms = new MemoryStream();
                // Same in-memory decryption as DecryptFile2Str, but the plaintext is handed back
                // as bytes rather than text.
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

                cs.Write(buffer, 0, buffer.Length);
                cs.FlushFinalBlock();//写入文件

                cs.Close();
                ms.Close();

                // MemoryStream.ToArray still works after Close, so the caller receives a fresh
                // stream over the plaintext, positioned at 0.
                return new MemoryStream(ms.ToArray());
            }
            catch
            {
                // Failure yields a null reference, so callers must check before reading.
                return null;
            }
        }
        //生成临时文件名
        public static string get_file_tmpname(string filefullname)
        { 
            // DirectoryName gives the folder of the path; for example D:\x\a.dat maps to
            // D:\x\tempfile.tmp, the same name as any other file in D:\x.
            FileInfo fileInfo = new FileInfo(filefullname);
            string savePath = Path.Combine(fileInfo.DirectoryName,"tempfile.tmp");
            return savePath;
        }
        //创建目录
        public static bool create_dir(string _path)
        {
            try
            {
                // An existing directory also counts as success; only an exception from the check
                // or creation returns false.
                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch
            { return false; }
        }
        //删除文件
        public static void delete_file(string _filename)
        {
            // A missing file and a failed delete are both silently ignored, and the method reports
            // nothing.
            try
            { 
            if(File.Exists(_filename))
            {
                File.Delete(_filename);
            }
            }
            catch
            { }
        }
        //复制文件
        public static bool copy_file(string s_file, string d_file, bool b_replace)
        {
            try
            {
                // A missing source returns false without attempting a copy.
                if(File.Exists(s_file))
                {
                    File.Copy(s_file, d_file, b_replace);
                    // After a 10 ms pause the destination's existence decides the result; an
                    // existing destination with b_replace false throws inside Copy and is caught
                    // as false.
                    Thread.Sleep(10);
                    if (File.Exists(d_file))
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
                else
                {
                    return false;
                }

            } catch
            {
                return false;
            }
        }
        //设置文件夹文件夹下的文件属性为没有保护的状态
        public static bool SetDirAttrNormal(string strPath)
        {
            bool result = true;
            try
            {
                // Both lists are taken up front: the files of this folder are reset first, then
                // each subfolder is handled by recursion.
                string[] arr = Directory.GetFiles(strPath);
                string[] arrDir = Directory.GetDirectories(strPath);
                int Len = arr.Length;
                int i;
                
                for(i = 0;i < Len;i++)
                {
                    // Normal clears attributes such as ReadOnly and Hidden on each file; the
                    // directories' own attributes are left as they are.
                    File.SetAttributes(arr[i], FileAttributes.Normal);
                }

                int dirLen = arrDir.Length;
                if (dirLen > 0)
                {
                    for (int j = 0; j < dirLen; j++)
                    {
                        // The recursive result is discarded, so a failure inside a subfolder does
                        // not make this call return false; only an exception at this level does.
                        SetDirAttrNormal(arrDir[j]);
                    }
                }
                
            }
            catch
            {
                result = false;
            }
            return result;
        }
    }
}
