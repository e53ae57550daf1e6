/*
 * Wraps a result with a success flag, message, count and payload, plus an optional list of errors.
 * The two public constructors differ only in taking one error or a list.
 */
using System;
using System.Collections.Generic;

namespace Models.LocalAgent
{
    public class Restponse<T>
    {
        private Restponse() { }

        public Restponse(bool status, String message, int count, T data, Error error = null)
        {
            this.IsSuccess = status;
            this.Message = message;
            // Count is stored as passed and is not derived from the data.
            this.Count = count;
            this.ResponseData = data;
            // A single error becomes a one-element list; a null error leaves Error null rather
            // than empty.
            this.Error = error != null ? new List<Error>() { error } : null;
        }

        public Restponse(bool status, String message, int count, T data, List<Error> errors = null)
        {
            this.IsSuccess = status;
            this.Message = message;
            this.Count = count;
            this.ResponseData = data;
            this.Error = errors;
        }

        public bool IsSuccess { get; set; }
        public String Message { get; set; }
        public int Count { get; set; }
        public T ResponseData { get; set; }
        public List<Error> Error { get; set; }
    }

    public class Error
    {
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public object ErrorObject { get; set; }
    }
}
