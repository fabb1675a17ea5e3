/// <summary>
/// Counts events within a recent time window using a fixed ring of timestamps. Each occurrence
/// overwrites the oldest slot, so at most BufferSize events are remembered and longer windows stop
/// at that count.
/// </summary>
public class FrequencyWindowCounter
{
    private float[] m_TimeStamps;
    private int m_NextIndex;

    public int BufferSize => m_TimeStamps == null ? 0 : m_TimeStamps.Length;
    
    public FrequencyWindowCounter(int bufferSize)
    {
        m_TimeStamps = new float[bufferSize];
        InitBuffer();
        m_NextIndex = 0;
    }

    public void Reset(int bufferSize)
    {
        // A new array is made only when the size changes; otherwise the existing one is reused.
        if (BufferSize != bufferSize)
            m_TimeStamps = new float[bufferSize];

        InitBuffer();
        m_NextIndex = 0;
    }

    void InitBuffer()
    {
        for (int i = 0; i < m_TimeStamps.Length; i++)
            m_TimeStamps[i] = float.NegativeInfinity;
    }

    public void OnOcurrence()
    {
        m_TimeStamps[m_NextIndex] = GetCurrentTimeSeconds();
        // Wraps around, e.g. with size 4, index 3 moves to 0.
        m_NextIndex = (m_NextIndex + 1) % m_TimeStamps.Length;
    }

    public void ClearOccurrences()
    {
        InitBuffer();
    }
    
    public int NumOccurrencesLastXSeconds(float x)
    {
        int count = 0;
        float time = GetCurrentTimeSeconds();
        for (int i = 0; i < m_TimeStamps.Length; i++)
        {
            if (time - m_TimeStamps[i] <= x)
                count++;
        }
        return count;
    }

    public bool IsBufferFull(float seconds)
    {
        // True only when every slot holds a timestamp inside the window.
        return NumOccurrencesLastXSeconds(seconds) == BufferSize;
    }

    float GetCurrentTimeSeconds()
    {
        return Dorretix.Utils.Time;
    }
}
