using System;
using System.IO;
using System.Security.Cryptography;

class GeneratePublicKey
{
    static void Main(string[] args)
    {
        // Генерируем пару RSA ключей
        using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
        {
            // Получаем параметры ключа
            RSAParameters publicKeyParams = rsa.ExportParameters(false);
            string privateKeyXml = rsa.ToXmlString(true);
            
            // Создаем новый ключ и устанавливаем только открытую информацию
            RSAParameters exportKey = new RSAParameters
            {
                Modulus = publicKeyParams.Modulus,
                Exponent = new byte[] { 0x01, 0x00, 0x01 } // Стандартная экспонента 65537
            };
            
            rsa.ImportParameters(exportKey);
            
            // Экспортируем только публичный ключ
            string publicKeyXml = rsa.ToXmlString(false);
            
            // Сохраняем в файл на рабочем столе
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string keyPath = Path.Combine(desktopPath, "keypublic.data");
            File.WriteAllText(keyPath, publicKeyXml);
            
            string privateKeyPath = Path.Combine(desktopPath, "keyprivate.data");
            File.WriteAllText(privateKeyPath, privateKeyXml);
            Console.WriteLine("Публичный ключ сгенерирован и сохранен в файл: " + keyPath);
            Console.WriteLine("Закрытый ключ сохранен в файл: " + privateKeyPath);
        }
    }
}
