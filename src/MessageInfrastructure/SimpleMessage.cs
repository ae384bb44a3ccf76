using System;

namespace FillBlank.MessageInfrastructure
{
    /// <summary>
    /// Класс сообщений по умолчанию, используется для простых сообщений
    /// </summary>
    class SimpleMessage
    {
        /// <summary>
        /// Конструктор по умолчанию, тип сообщения SwitchToMain
        /// </summary>
        public SimpleMessage() : this(MessageType.SwitchToMain) { }

        /// <summary>
        /// Создает сообщение с типом и пустой строкой.
        /// </summary>
        /// <param name="type">The type.</param>
        public SimpleMessage(MessageType type) : this(type, String.Empty) { }

        /// <summary>
        /// Создает сообщение с типом и данными.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="message">The message.</param>
        public SimpleMessage(MessageType type, string message)
        {
            Type = type;
            Message = message;
        }

        /// <summary>
        /// Тип сообщения
        /// </summary>
        public MessageType Type { get; set; }

        /// <summary>
        /// Текст, проходящий с сообщением
        /// </summary>
        public String Message { get; set; }

        /// <summary>
        /// Перечисление, описывающее типы
        /// сообщений
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// Переключиться на главное окно приложения
            /// </summary>
            SwitchToMain,
            /// <summary>
            /// Настройки были изменены, необходимо обновить
            /// представление в окне приложения
            /// </summary>
            SettingsChanged
        };

    }
}
