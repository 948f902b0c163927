// Stand-in for the large-object API of the Npgsql 2.x driver (NpgsqlTypes.LargeObjectManager and
// LargeObject), which the served Npgsql 4 no longer has. Only the members that Zebra6 calls are
// here, and each hands the work on to Npgsql's own NpgsqlLargeObjectManager.
using System.IO;
using Npgsql;

namespace NpgsqlTypes
{
    /// <summary>
    /// ラージオブジェクトの作成・オープン・削除を行うクラスです。
    /// </summary>
    public class LargeObjectManager
    {
        /// <summary>
        /// 読み書き両用で開くモード (INV_READ | INV_WRITE)
        /// </summary>
        public const int READWRITE = 0x00060000;

        private NpgsqlLargeObjectManager FManager;

        public LargeObjectManager(NpgsqlConnection connection)
        {
            FManager = new NpgsqlLargeObjectManager(connection);
        }

        /// <summary>
        /// 新しいラージオブジェクトを作り、その OID を返します。
        /// </summary>
        public int Create(int mode)
        {
            return (int)FManager.Create(0);
        }

        public LargeObject Open(int oid, int mode)
        {
            return new LargeObject(FManager.OpenReadWrite((uint)oid));
        }

        public void Delete(int oid)
        {
            FManager.Unlink((uint)oid);
        }
    }

    /// <summary>
    /// 開いたラージオブジェクトです。
    /// </summary>
    public class LargeObject
    {
        private Stream FStream;

        internal LargeObject(Stream stream)
        {
            FStream = stream;
        }

        /// <summary>
        /// 現在位置から count バイトを読みます (末尾までしかなければ、そこまで)。
        /// </summary>
        public byte[] Read(int count)
        {
            byte[] buf = new byte[count];
            int total = 0;
            int n;
            while (total < count && (n = FStream.Read(buf, total, count - total)) > 0)
            {
                total += n;
            }
            if (total < count)
            {
                System.Array.Resize(ref buf, total);
            }
            return buf;
        }

        public int Size()
        {
            return (int)FStream.Length;
        }

        public void Write(byte[] buf)
        {
            FStream.Write(buf, 0, buf.Length);
        }

        public void Close()
        {
            FStream.Close();
        }
    }
}
