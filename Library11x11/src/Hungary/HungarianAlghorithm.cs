/*
 * Solves the square assignment problem for the largest total. For an n-by-n integer matrix it
 * returns ind, where ind[i] is the column given to row i, each column is used once, and the sum of
 * a[i, ind[i]] is maximal. Rows are matched one at a time: the code searches equality edges from a
 * free row and augments along the path found. When no free column is reachable, the potentials
 * shift to create new equality edges. A final check of the potentials confirms optimality or
 * throws.
 */
using System;

namespace Hungary
{
    // Алгоритм Куна-Мункреса. 
    // 
    // (!) Алгоритм работает, только на квадратных матрицах (n x n)
    // 
    // a - это матрица, для которой поиск (минимального/максимального) происходит по элементам
    // В примере a - это массив одного задания, а b - одного "работника". Он возвращает для a[0] - b[x], a[1] - b[y] и т.п. 
    internal class HungarianAlghorithm
    { 
        /// <summary>
        /// Метод Куна – Мункреса - решение "задачи о назначениях".
        /// Возвращает массив с индексами оптимальных элементов.
        /// </summary>
        /// <param name="a">Стоимость достижения цели.</param>
        /// <returns></returns>
        public static int[] KuhnMunkres(int[,] a)
        {
            int c = a.GetLength(0);
            
            if (c == 0)
                return new int[0];
            
            // u and v are row and column potentials kept with u[i] + v[j] >= a[i,j]. p[j] is the
            // row holding column j and ind[i] the column of row i, both -1 when free. way[i] is
            // the column by which row i was reached in the current search, and used[j] is the row
            // that reached column j.
            int[] u = new int[c], v = new int[c], p = new int[c], ind = new int[c];
            int[] stack = new int[c], way = new int[c], used = new int[c];
            bool result;

            // Генерация массивов
            for (int i = 0; i < c; ++i)
            {
                // Starting u at each row's maximum and v at 0 makes every entry satisfy the
                // potential bound.
                u[i] = a[i, 0];
                
                for (int j = 0; j < c; j++)
                    if (a[i, j] > u[i])
                        u[i] = a[i, j];

                v[i] = 0;
                p[i] = ind[i] = -1;
            }


            for (int e = 0; e < c; )
            {
                int i0 = 0;
                while (ind[i0] != -1)
                    ++i0;

                for (int i = 0; i < c; ++i)
                { way[i] = -1; used[i] = -1; }

                way[i0] = i0;
                int j0 = -1;
                stack[0] = i0;
                int top = 1;

                // Depth-first search over edges with u + v == a; reaching a free column ends it at
                // once.
                while (top > 0)
                {
                    int i = stack[--top];
                    for (int j = 0; j < c; ++j)
                    {
                        if (u[i] + v[j] != a[i, j] || used[j] != -1)
                            continue;

                        if (p[j] == -1)
                        {
                            j0 = j;
                            used[j0] = i;
                            top = 0;
                            break;
                        }

                        used[j] = i;
                        way[p[j]] = j;
                        stack[top++] = p[j];
                    }
                }

                if (j0 != -1)
                {
                    // Walks the path back from the free column, giving each row on it the column
                    // that reached it, until the starting row is matched.
                    while (true)
                    {
                        int i1 = used[j0];
                        ind[i1] = j0;
                        p[j0] = i1;
                        if (i1 == i0)
                            break;
                        j0 = way[i1];
                    }
                    ++e;
                }
                else
                {
                    // No free column is reachable, so ir is the smallest slack from a reached row
                    // to an unreached column. Lowering reached rows and raising reached columns by
                    // ir keeps the bound and makes that edge tight.
                    int ir = int.MaxValue;
                    for (int i = 0; i < c; ++i)
                    {
                        if (way[i] == -1)
                            continue;

                        for (int j = 0; j < c; ++j)
                        {
                            if (used[j] != -1)
                                continue;

                            int cur = u[i] + v[j] - a[i, j];

                            if (cur < ir)
                                ir = cur;
                        }
                    }

                    for (int j = 0; j < c; ++j)
                    {
                        if (way[j] != -1)
                            u[j] -= ir;
                        if (used[j] != -1)
                            v[j] += ir;
                    }
                }
            }

            // The bound holding everywhere, together with equality on every chosen pair, proves
            // the assignment's sum maximal; the message names overflow in the potentials as the
            // likely cause when it fails.
            result = true;
            for (int i = 0; i < c; ++i)
                for (int j = 0; j < c; ++j)
                {
                    result &= (u[i] + v[j] >= a[i, j]);
                    
                    if (ind[i] == j)
                        result &= (u[i] + v[j] == a[i, j]);

                    if (!result)
                    {
                        throw new Exception("*** Internal error: optimality conditions are not satisfied ***\nMost probably an overflow occurred");
                    }
                }

            return ind;
        }
    }
}
